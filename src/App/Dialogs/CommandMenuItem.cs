using Resources;

namespace App.Dialogs
{
    /// <summary>
    /// The rating-scale options of a catalog (not a menu item): which scale Kind shows a rating
    /// (0 labels, 1 number with a symbol, 2 repeated marks, 3 numbered steps, 4 labels with a
    /// symbol, 5 ranks), and for each scale its symbols, labels and flags. The catalog file stores
    /// the fields in the order they are declared here, and both label arrays hold ten entries.
    /// </summary>
    public class CommandMenuItem
    {
        public int Kind;
        public string Level2Mark = StringTable.GetString0();
        public string Value2 = StringTable.GetString0();
        public bool Level2SingleStep;
        /// <summary>Stored together with Level2Break since format 22000.</summary>
        public bool Level2BreakFlag;
        public string Level2Break = StringTable.GetString0();
        public string Level3Symbol = StringTable.GetString0();
        public bool Level3SingleStep;
        public bool Level3Prefix;
        public bool Level3Halves;
        public string Level4Symbol = StringTable.GetString0();
        public bool Level4SingleStep;
        public bool Level4Prefix;
        public string[] Level4Labels = NewLabels();
        public string Level5Symbol = StringTable.GetString0();
        public bool Level5SingleStep;
        public bool Level5Prefix;
        public bool Level5Halves;
        public string Level5HalfMark = StringTable.GetString0();
        public string Level1Symbol = StringTable.GetString0();
        public bool Value19;
        public bool Value20;
        public bool Level0SingleStep;
        public string[] Level0Labels = NewLabels();

        public CommandMenuItem()
        {
        }

        public CommandMenuItem(CommandMenuItem source)
        {
            this.CopyFrom(source);
        }

        private static string[] NewLabels()
        {
            string[] labels = new string[10];
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i] = StringTable.GetString0();
            }
            return labels;
        }

        /// <summary>
        /// Copies every field; the label arrays are copied, not shared.
        /// </summary>
        public void CopyFrom(CommandMenuItem source)
        {
            this.Kind = source.Kind;
            this.Level2Mark = source.Level2Mark;
            this.Value2 = source.Value2;
            this.Level2SingleStep = source.Level2SingleStep;
            this.Level2BreakFlag = source.Level2BreakFlag;
            this.Level2Break = source.Level2Break;
            this.Level3Symbol = source.Level3Symbol;
            this.Level3SingleStep = source.Level3SingleStep;
            this.Level3Prefix = source.Level3Prefix;
            this.Level3Halves = source.Level3Halves;
            this.Level4Symbol = source.Level4Symbol;
            this.Level4SingleStep = source.Level4SingleStep;
            this.Level4Prefix = source.Level4Prefix;
            this.Level4Labels = (string[])source.Level4Labels.Clone();
            this.Level5Symbol = source.Level5Symbol;
            this.Level5SingleStep = source.Level5SingleStep;
            this.Level5Prefix = source.Level5Prefix;
            this.Level5Halves = source.Level5Halves;
            this.Level5HalfMark = source.Level5HalfMark;
            this.Level1Symbol = source.Level1Symbol;
            this.Value19 = source.Value19;
            this.Value20 = source.Value20;
            this.Level0SingleStep = source.Level0SingleStep;
            this.Level0Labels = (string[])source.Level0Labels.Clone();
        }

        /// <summary>
        /// How many levels the rating menus offer under scale kind: ten for the decimal scale (1)
        /// and for a scale with its single-step flag, five (every second level) for the others.
        /// </summary>
        public int LevelCount(int kind)
        {
            bool singleStep;
            switch (kind)
            {
                case 0: singleStep = this.Level0SingleStep; break;
                case 2: singleStep = this.Level2SingleStep; break;
                case 3: singleStep = this.Level3SingleStep; break;
                case 4: singleStep = this.Level4SingleStep; break;
                case 5: singleStep = this.Level5SingleStep; break;
                default: singleStep = true; break;
            }
            return singleStep ? 10 : 5;
        }

        public int A(int kind)
        {
            return this.LevelCount(kind);
        }
    }

    /// <summary>
    /// Builds the text that a rating scale shows for one level (10 to 100), the same text the
    /// rating menus put after an entry's number.
    /// </summary>
    public static class ValueFormatter
    {
        public static string Format(int level, int kind, string level2Mark, string value2, bool level2SingleStep, string level2Break, string level3Symbol, bool level3SingleStep, bool level3Prefix, bool level3Halves, string level4Symbol, bool level4SingleStep, bool level4Prefix, string[] level4Labels, string level5Symbol, bool level5SingleStep, bool level5Prefix, bool level5Halves, string level5HalfMark, string level1Symbol, bool value19, bool value20, bool level0SingleStep, string[] level0Labels)
        {
            // Entry numbers count the steps: single steps of 10 give 1 to 10, double steps of 20
            // give 1 to 5. Labels are indexed by tens.
            int tens = level / 10;
            string label = StringTable.GetString0();
            switch (kind)
            {
                case 0:
                    return level0Labels[tens - 1].Replace(StringTable.Fj(), StringTable.FK());
                case 1:
                    return level + StringTable.GetString21() + level1Symbol.Replace(StringTable.Fj(), StringTable.FK());
                case 2:
                    {
                        int count = level2SingleStep ? tens : level / 20;
                        for (int number = 1; number <= count; number++)
                        {
                            if (number == 6)
                            {
                                label += level2Break;
                            }
                            label += level2Mark;
                        }
                        return label.Replace(StringTable.Fj(), StringTable.FK());
                    }
                case 3:
                    return Steps(level3SingleStep ? tens : level / 20, level3SingleStep && level3Halves, (level3SingleStep ? tens : level / 20) / 2 + StringTable.CachedString764(), level3Symbol, level3Prefix);
                case 4:
                    return level4Prefix ? level4Symbol.Replace(StringTable.Fj(), StringTable.FK()) + StringTable.GetString21() + level4Labels[tens - 1] : level4Labels[tens - 1] + StringTable.GetString21() + level4Symbol.Replace(StringTable.Fj(), StringTable.FK());
                case 5:
                    {
                        // Ranks count down: the first rank is 100.
                        int step = level5SingleStep ? 1 : 2;
                        int number = (100 - level) / (step * 10) + 1;
                        return Steps(number, level5SingleStep && level5Halves, (number / 2 + 1).ToString(), level5Symbol, level5Prefix, level5HalfMark);
                    }
            }
            return label;
        }

        /// <summary>
        /// A numbered step with its symbol before or after it. With halves, odd numbers show
        /// oddText and even numbers the half count.
        /// </summary>
        private static string Steps(int number, bool halves, string oddText, string symbol, bool prefix, string halfMark = null)
        {
            string label;
            if (halves)
            {
                if (number % 2 != 0)
                {
                    label = oddText;
                }
                else
                {
                    label = halfMark == null ? (number / 2) + StringTable.CachedString765() : halfMark + (number / 2);
                }
                label = label + StringTable.CachedString766() + number % 10 + StringTable.GetString51();
            }
            else
            {
                label = (number == 10 ? StringTable.CachedString767() : StringTable.GetString21()) + StringTable.Fj() + number % 10;
            }
            if (prefix)
            {
                return symbol.Replace(StringTable.Fj(), StringTable.FK()) + StringTable.GetString21() + label;
            }
            return label + StringTable.GetString21() + symbol.Replace(StringTable.Fj(), StringTable.FK());
        }
    }
}
