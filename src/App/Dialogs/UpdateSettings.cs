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
    }
}
