/*
 * Opens manifest resource streams from the executing assembly by trying the given name first and
 * then a rebuilt name, and passes index and state changes on to fenbeTix.fenbeTix.UiStyle.
 */
using System;
using Resources;
using System.Windows.Forms;
using System.Reflection;
using System.IO;

namespace App.Dialogs
{
    public class EmbeddedResources
    {
        private const string idn = "fenbeTix";
        public static Stream OpenEmbeddedResource(string resourceName)
        {
            Stream stream;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            stream = executingAssembly.GetManifestResourceStream(resourceName);
            // A match on the exact name is returned without any rewriting.
            if (stream != null)
            {
                return stream;
            }
            // The first part of the split full assembly name becomes the prefix for the second
            // lookup.
            string[] nameParts = executingAssembly.FullName.Split(StringTable.GetAssemblyNameSeparators().ToCharArray());
            if (nameParts.Length >= 2)
            {
                resourceName = resourceName.Replace(StringTable.GetString19(), StringTable.GetString191()).Replace(StringTable.GetString20(), StringTable.GetString191());
                resourceName = nameParts[0] + StringTable.GetString191() + resourceName;
                stream = executingAssembly.GetManifestResourceStream(resourceName);
                // This second lookup can still return null.
                return stream;
            }
            // Null is returned when the split gives fewer than two parts.
            return null;
        }

        public Stream OpenPrefixedResource(string resourceName)
        {
            return Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.GetResourcePrefix() + resourceName);
        }

        public static void SetIndex(int index)
        {
            fenbeTix.fenbeTix.UiStyle.SetIndex(index);
        }

        public void ApplyCurrentState()
        {
            fenbeTix.fenbeTix.UiStyle.ApplyState(fenbeTix.fenbeTix.ItemCatalog, fenbeTix.fenbeTix.UiStyle.CurrentState);
        }

        public void ApplyEnabledState()
        {
            // Unlike ApplyCurrentState, this always passes true.
            fenbeTix.fenbeTix.UiStyle.ApplyState(fenbeTix.fenbeTix.ItemCatalog, true);
        }
    }
}
