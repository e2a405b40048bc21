using System;
using System.Collections.Generic;
using Resources;

namespace App.Dialogs
{
    /// <summary>
    /// A catalog's folder-scan settings, edited in PathSettingsControl and stored in the catalog
    /// file. Priority holds option bits, Mode the companion-file handling (0 to 2). The six entry
    /// strings are lists joined with ';'; NormalizeEntries splits the third and fourth into the
    /// token lists that path matching reads.
    /// </summary>
    public class UpdateSettings
    {
        public bool ScanEnabled;
        public int Priority;
        public int Mode;
        public string BaseDirectory = StringTable.GetString0();
        public string PrimaryEntries = StringTable.GetString0();
        public string SecondaryEntries = StringTable.GetString0();
        public string TertiaryEntries = StringTable.GetString0();
        public string QuaternaryEntries = StringTable.GetString0();
        public string QuinaryEntries = StringTable.GetString0();
        public string SenaryEntries = StringTable.GetString0();
        public List<string> TertiaryTokens = new List<string>();
        public List<string> QuaternaryTokens = new List<string>();

        public UpdateSettings()
        {
        }

        public UpdateSettings(UpdateSettings source)
        {
            this.CopyFrom(source);
        }

        public void CopyFrom(UpdateSettings source)
        {
            this.ScanEnabled = source.ScanEnabled;
            this.Priority = source.Priority;
            this.Mode = source.Mode;
            this.BaseDirectory = source.BaseDirectory;
            this.PrimaryEntries = source.PrimaryEntries;
            this.SecondaryEntries = source.SecondaryEntries;
            this.TertiaryEntries = source.TertiaryEntries;
            this.QuaternaryEntries = source.QuaternaryEntries;
            this.QuinaryEntries = source.QuinaryEntries;
            this.SenaryEntries = source.SenaryEntries;
            this.TertiaryTokens = new List<string>(source.TertiaryTokens);
            this.QuaternaryTokens = new List<string>(source.QuaternaryTokens);
        }

        /// <summary>
        /// Rebuilds the token lists from TertiaryEntries and QuaternaryEntries; empty pieces are
        /// left out.
        /// </summary>
        public void NormalizeEntries()
        {
            this.TertiaryTokens = new List<string>(this.TertiaryEntries.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            this.QuaternaryTokens = new List<string>(this.QuaternaryEntries.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
        }

        // The names under which the callers reach the fields above: the scan switch, the option
        // bits, the folder patterns for order-1 nodes (primary) and for the others (secondary),
        // and the token lists of text files (tertiary, bits 1048576/65536) and of linked files
        // (quaternary, bits 2097152/131072).
        public bool hnr { get { return this.ScanEnabled; } }
        public int Flags { get { return this.Priority; } }
        public int hns { get { return this.Priority; } }
        public string PrimaryFilter { get { return this.PrimaryEntries; } }
        public string SearchScope { get { return this.PrimaryEntries; } }
        public string hnv { get { return this.PrimaryEntries; } }
        public string FallbackFilter { get { return this.SecondaryEntries; } }
        public string LocalScope { get { return this.SecondaryEntries; } }
        public string B { get { return this.SecondaryEntries; } }
        public List<string> TextFilter { get { return this.TertiaryTokens; } }
        public List<string> SecondaryPatterns { get { return this.TertiaryTokens; } }
        public List<string> hny { get { return this.TertiaryTokens; } }
        public List<string> LinkFilter { get { return this.QuaternaryTokens; } }
        public List<string> PrimaryPatterns { get { return this.QuaternaryTokens; } }
        public List<string> hnz { get { return this.QuaternaryTokens; } }
    }
}
