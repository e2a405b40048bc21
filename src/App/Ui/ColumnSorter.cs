/*
 * Orders ListViewItem rows by building a text key for each row from the sort column and the row's
 * tree item, then comparing the two keys. Compare first picks the comparison kind, taken from
 * SortKinds for the column or else from SortKind. It then picks a leading group string that
 * separates rows by bit 0 of their TreeItem.Kind, and decides whether natural or culture string
 * comparison and zero padding apply. The setters and ChangeSortColumn change shared fields that
 * every later Compare call reads, so a sort run after a change uses the new values. Reverse and
 * FindCommonPrefix serve the Path kind, which compares the part of each row's path ending that it
 * shares with the list's own path.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using App.FileTree;

namespace App.Ui
{
    // Implements the manual sorting of items by columns.
    public class ColumnSorter :
       IComparer
    {
        /// <summary>
        /// Index into GroupPrefixes. Compare only checks whether the chosen entry equals
        /// StringTable.EG(), and that check decides how the kind prefixes q and q2 are set.
        /// </summary>
        public int GroupIndex = 0;
        /// <summary>
        /// Index of the subitem whose text is compared. Compare reads SubItems[SortColumn] of both
        /// rows, so it must be below each row's subitem count. Several PadNumbers branches read
        /// SubItems[1] instead for rows whose Kind bit 0 is set.
        /// </summary>
        public int SortColumn;
        /// <summary>
        /// Compare negates its result for every value except Descending.
        /// </summary>
        public SortOrder Order;
        /// <summary>
        /// Comparison kind used when SortKinds has no entry for SortColumn; Compare overwrites it
        /// with the per-column entry when there is one.
        /// </summary>
        public ColumnAlignment SortKind;
        /// <summary>
        /// Optional per-column kinds indexed by column number. Null, or an array shorter than
        /// SortColumn + 1, leaves SortKind in force.
        /// </summary>
        public ColumnAlignment[] SortKinds = null;
        /// <summary>
        /// When set, most kinds key rows whose Kind bit 0 is set by SubItems[1], left-padded with
        /// '0' to 15 characters, instead of by the sort column.
        /// </summary>
        public bool PadNumbers = false;
        /// <summary>
        /// Read only by NameNatural, TextIgnoreCase, Plain and Path. In TextIgnoreCase and Plain
        /// with PadNumbers set, the natural comparer is used either way.
        /// </summary>
        public bool UseNaturalCompare = true;
        /// <summary>
        /// DateOrdinal, Size and Text have no case in Compare, so like None they leave every pair
        /// comparing equal.
        /// </summary>
        public enum ColumnAlignment { NameNatural, NameOrdinal, Date, DateOrdinal, Size, SizeOrdinal, Text, TextIgnoreCase, Plain, PlainOrdinal, Path, Count, None }
        /// <summary>
        /// Two entries, matching the 0 or 1 that SetGroupIndex stores.
        /// </summary>
        public string[] GroupPrefixes = new string[] { Resources.StringTable.EG(), Resources.StringTable.GetString1540() };

        /// <summary>
        /// Any non-zero value maps to 1, so GroupIndex stays a valid index into the two-entry
        /// GroupPrefixes.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void SetGroupIndex(int value) { GroupIndex = value == 0 ? 0 : 1; } [System.Runtime.CompilerServices.SpecialName]
        public int GetGroupIndex() { return GroupIndex; }
        /// <summary>
        /// Choosing the column already sorted flips between Ascending and Descending, and None is
        /// left as is. A new column keeps the current order. For example, column 2 ascending, then
        /// 2 again gives descending, then 3 stays descending.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void ChangeSortColumn(int value)
        {
            if (SortColumn == value)
            {
                if (Order == System.Windows.Forms.SortOrder.Ascending)
                    Order = System.Windows.Forms.SortOrder.Descending;
                else if (Order == System.Windows.Forms.SortOrder.Descending)
                    Order = System.Windows.Forms.SortOrder.Ascending;
            }
            SortColumn = value;
        }
        /// <summary>
        /// GetColumn and GetSortColumnIndex both return SortColumn.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public int GetColumn() { return SortColumn; }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetColumn(int value) { SortColumn = value; }
        [System.Runtime.CompilerServices.SpecialName]
        public int GetSortColumnIndex() { return SortColumn; }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetOrder(System.Windows.Forms.SortOrder value) { Order = value; }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Windows.Forms.SortOrder GetOrder() { return Order; }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetKind(ColumnAlignment value) { SortKind = value; }
        [System.Runtime.CompilerServices.SpecialName]
        public ColumnAlignment GetKind() { return SortKind; }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetKinds(ColumnAlignment[] value) { SortKinds = value; }
        [System.Runtime.CompilerServices.SpecialName]
        public ColumnAlignment[] GetKinds() { return SortKinds; }

        /// <summary>
        /// column is stored into GroupIndex unchanged, without the 0-or-1 mapping of SetGroupIndex.
        /// Compare indexes GroupPrefixes with it, so it must be a valid index there. col becomes
        /// SortColumn.
        /// </summary>
        public ColumnSorter(
           int column, int col, SortOrder order, ColumnAlignment sortas)
        {
            GroupIndex = column;
            SortColumn = col;
            Order = order;
            SortKind = sortas;
        }
        /// <summary>
        /// Defaults to group 0, the first column, ascending order and NameNatural.
        /// </summary>
        public ColumnSorter()
        {
            GroupIndex = 0;
            SortColumn = 0;
            Order = SortOrder.Ascending;
            SortKind = ColumnAlignment.NameNatural;
        }
        /// <summary>
        /// Reverses the UTF-16 characters of text so that Path can compare path endings as
        /// prefixes; text must not be null.
        /// </summary>
        public string Reverse(string text)
        {
            char[] chars = text.ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }

        /// <summary>
        /// Returns the start of text shared with prefix, found at the first character where they
        /// differ. For example, prefix abcx and text abqq give ab. If the first character already
        /// differs, the GetString0 value is returned; a prefix matched to its end is returned
        /// whole.
        /// </summary>
        public string FindCommonPrefix(string prefix, string text, System.StringComparison comparison)
        {
            // The loop runs one past prefix.Length so that a full match also reaches the return,
            // where length - 1 equals prefix.Length. The characters returned come from text, so
            // under OrdinalIgnoreCase they keep text's case. A text shorter than the matched part
            // stops at its own length: prefix abc and text ab give ab. An empty prefix ends on the
            // first pass.
            for (int length = 1; length <= prefix.Length + 1; length++)
            {
                // IndexOf is limited to the first length characters of text, so it returns 0 only
                // when text starts with the first length characters of prefix.
                if (length > prefix.Length || length > text.Length || text.IndexOf(prefix.Substring(0, length), 0, length, comparison) != 0)
                {
                    if (length <= 1)
                    {
                        break;
                    }
                    return text.Substring(0, length - 1);
                }
            }
            // Reached when nothing matched: an empty prefix, an empty text, or differing first
            // characters.
            return Resources.StringTable.GetString0();
        }

        // Centralized comparison operation.
        public int Compare(object x, object y)
        {
            // Stays 0 for kinds that have no case below.
            int compareResult = 0;

            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            // Both rows must be ListViewItems. Most branches also cast each row's Tag to TreeNode
            // and that node's Tag to TreeItem to read Kind or Context.
            listviewY = (ListViewItem)y;

            // The per-column kind is written back into SortKind, so it stays set after the call
            // and GetKind reports it.
            if (SortKinds != null && SortKinds.Length > SortColumn) SortKind = SortKinds[SortColumn];

            // q goes in front of rows whose TreeItem.Kind has bit 0 set and q2 in front of the
            // rest, so the two groups are kept apart before the cell text is compared.
            string q = Resources.StringTable.EG(), q2 = Resources.StringTable.GetString1540();
            // With the EG() group, the prefixes are swapped only when ExtensionRegistry.eps is
            // true and the order is Descending, which changes which group sorts first. Any other
            // group makes q equal to q2, so bit 0 no longer separates rows.
            if (GroupPrefixes[GroupIndex] == Resources.StringTable.EG())
            {
                if (fenbeTix.fenbeTix.ExtensionRegistry.eps == true && Order == SortOrder.Descending) { q = Resources.StringTable.GetString1540(); q2 = Resources.StringTable.EG(); }
            }
            else q = Resources.StringTable.GetString1540();

            // Natural comparer shared by every ef.Compare branch of this call.
            NaturalStringComparer ef = new NaturalStringComparer();


            switch (SortKind)
            {
                // The key is the group prefix, then CachedString3200() when the cell equals
                // GetString21() or GetString0() otherwise, then the cell text. With PadNumbers,
                // rows with Kind bit 0 set use SubItems[1] padded with zeros to 15 characters, so
                // numbers order by value: 9 becomes 000000000000009 and sorts before
                // 000000000000010.
                case ColumnAlignment.NameNatural:
                    if (UseNaturalCompare)
                    {
                        if (PadNumbers)
                            compareResult =
                                ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') : q2 + (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text,
                                (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') : q2 + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text
                            );
                        else
                            compareResult =
                                ef.Compare((((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q : q2) +
                                (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text),
                                (((((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q : q2) + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text));
                    }
                    else if (PadNumbers)
                        compareResult =
                            string.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') : q2 + (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text,
                                    (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') : q2 + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text
                            );
                    else
                        compareResult =
                                string.Compare((((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q : q2) +
                            (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text),
                            (((((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q : q2) + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text));
                    break;
                // Always uses string.Compare, whatever UseNaturalCompare and PadNumbers say. Here
                // the marker comes before the group prefix, the non-matching marker is
                // GetString21() rather than GetString0(), and the cell is padded with '0' to 15
                // characters.
                case ColumnAlignment.NameOrdinal:
                    compareResult =
                        string.Compare((listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString21()) + ((((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0) ? q : q2) + listviewX.SubItems[SortColumn].Text.PadLeft(15, '0')),
                        (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString21()) + ((((((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0) ? q : q2) + listviewY.SubItems[SortColumn].Text.PadLeft(15, '0')));
                    break;
                // Without PadNumbers both cells are parsed and compared as times, and
                // DateTime.Parse throws FormatException on text it cannot read. With PadNumbers
                // only rows without Kind bit 0 are parsed, and their dates are compared as
                // formatted text by the natural comparer, not as time values.
                case ColumnAlignment.Date:
                    if (PadNumbers)
                        compareResult =
                            ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q +
                   listviewX.SubItems[1].Text.PadLeft(15, '0') :
                   q2 + DateTime.Parse(listviewX.SubItems[SortColumn].Text).ToString() ,
                   (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') :
                   q2 + DateTime.Parse(listviewY.SubItems[SortColumn].Text).ToString()
                );
                    else
                        compareResult =
                                DateTime.Compare(
                         DateTime.Parse(listviewX.SubItems[SortColumn].Text),
                         DateTime.Parse(listviewY.SubItems[SortColumn].Text)
                   );
                    break;
                // With PadNumbers the cell is padded with spaces and compared naturally. Without
                // it the cell is padded with zeros and compared by string.Compare, and the Kind
                // bit then only picks q or q2, with both groups using the sort column.
                case ColumnAlignment.SizeOrdinal:
                    if (PadNumbers)
                        compareResult =
                            ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') : q2 + listviewX.SubItems[SortColumn].Text.PadLeft(15, ' '),
                               (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') : q2 + listviewY.SubItems[SortColumn].Text.PadLeft(15, ' ')
                       );
                    else
                        compareResult =
                             string.Compare(
                           (((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[SortColumn].Text.PadLeft(15, '0') : q2 + listviewX.SubItems[SortColumn].Text.PadLeft(15, '0'),
                           (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[SortColumn].Text.PadLeft(15, '0') : q2 + listviewY.SubItems[SortColumn].Text.PadLeft(15, '0')
                       );
                    break;
                // Case is folded only in the two branches without PadNumbers: ToLower before the
                // natural comparer, or string.Compare with ignoreCase true. The PadNumbers
                // branches build the same keys as NameNatural and use the natural comparer even
                // when UseNaturalCompare is false.
                case ColumnAlignment.TextIgnoreCase:
                    if (UseNaturalCompare)
                    {
                        if (PadNumbers)
                            compareResult =
                                ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') :
                                    q2 + (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text,
                                    (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') :
                                    q2 + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text
                                );
                        else
                            compareResult =
                                   ef.Compare(
                               listviewX.SubItems[SortColumn].Text.ToLower(),
                               listviewY.SubItems[SortColumn].Text.ToLower()

                                );
                    }
                    else if (PadNumbers)
                        compareResult =
                            ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') :
                                q2 + (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text,
                                (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') :
                                q2 + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text
                            );
                    else
                        compareResult =
                               string.Compare(
                               listviewX.SubItems[SortColumn].Text,
                               listviewY.SubItems[SortColumn].Text, true
                        );
                    break;

                // Same shape as TextIgnoreCase but case-sensitive: without PadNumbers the raw
                // cells go to the natural comparer or to string.Compare.
                case ColumnAlignment.Plain:
                    if (UseNaturalCompare)
                    {
                        if (PadNumbers)
                            compareResult =
                                ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') :
                                    q2 + (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text,
                                    (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') :
                                    q2 + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text
                                );
                        else
                            compareResult =
                                   ef.Compare(listviewX.SubItems[SortColumn].Text, listviewY.SubItems[SortColumn].Text);
                    }
                    else if (PadNumbers)
                        compareResult = ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') :
                                    q2 + (listviewX.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewX.SubItems[SortColumn].Text,
                                    (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') :
                                    q2 + (listviewY.SubItems[SortColumn].Text == Resources.StringTable.GetString21() ? Resources.StringTable.CachedString3200() : Resources.StringTable.GetString0()) + listviewY.SubItems[SortColumn].Text
                                );
                    else
                        compareResult =
                               string.Compare(listviewX.SubItems[SortColumn].Text, listviewY.SubItems[SortColumn].Text
                        );
                    break;
                // Without PadNumbers the cells are right-aligned with spaces to 15 characters, and
                // PadLeft never shortens text that is already 15 or longer. The Kind bit and q2
                // only matter with PadNumbers.
                case ColumnAlignment.PlainOrdinal:
                    if (PadNumbers)
                        compareResult =
                            ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') : q2 + listviewX.SubItems[SortColumn].Text.PadLeft(15, ' '),
                                (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') : q2 + listviewY.SubItems[SortColumn].Text.PadLeft(15, ' '));
                    else
                        compareResult =
                            string.Compare(
                        listviewX.SubItems[SortColumn].Text.PadLeft(15, ' '),
                           listviewY.SubItems[SortColumn].Text.PadLeft(15, ' ')
                    );
                    break;
                // p is the reversed FullPath of the TreeItem behind the list view's own Tag, which
                // must be a ListViewItem over a TreeNode over a TreeItem. Reversing both sides
                // turns FindCommonPrefix into a shared-ending test: FullPath c:\a\b and cell
                // d:\a\b share the ending :\a\b, returned reversed. Y is passed first and X
                // second, the opposite of the other kinds.
                case ColumnAlignment.Path:
                    string p = Resources.StringTable.GetString0(); if (listviewX.ListView.Tag != null) p = Reverse(((TreeItem)((TreeNode)((ListViewItem)listviewX.ListView.Tag).Tag).Tag).FullPath);
                    // For the natural comparer both sides are lowercased; string.Compare gets
                    // ignoreCase true instead.
                    if (UseNaturalCompare)
                        compareResult =
                             ef.Compare(
                           FindCommonPrefix(p, Reverse(listviewY.SubItems[SortColumn].Text), StringComparison.OrdinalIgnoreCase).ToLower(),
                           FindCommonPrefix(p, Reverse(listviewX.SubItems[SortColumn].Text), StringComparison.OrdinalIgnoreCase).ToLower()
                    );
                    else
                        compareResult =
                                string.Compare(
                           FindCommonPrefix(p, Reverse(listviewY.SubItems[SortColumn].Text), StringComparison.OrdinalIgnoreCase),
                           FindCommonPrefix(p, Reverse(listviewX.SubItems[SortColumn].Text), StringComparison.OrdinalIgnoreCase),
                                       true);

                    break;
                // Keys on the TreeItem's Context.Sequence rather than the cell text. Without
                // PadNumbers the number is padded with zeros to 3 digits, so 7 and 12 become 007
                // and 012 and sort by value up to 999. With PadNumbers it is padded to 15, and
                // rows with Kind bit 0 set use SubItems[1] instead.
                case ColumnAlignment.Count:
                    if (PadNumbers)
                        compareResult =
                            ef.Compare((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q + listviewX.SubItems[1].Text.PadLeft(15, '0') : q2 + ((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Context.Sequence.ToString().PadLeft(15, '0'),
                               (((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q + listviewY.SubItems[1].Text.PadLeft(15, '0') : q2 + ((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Context.Sequence.ToString().PadLeft(15, '0')
                       );
                    else
                        compareResult =
                             string.Compare(
                           ((((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Kind & 1) != 0 ? q : q2) + ((TreeItem)((System.Windows.Forms.TreeNode)listviewX.Tag).Tag).Context.Sequence.ToString().PadLeft(3, '0'),

                           ((((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Kind & 1) != 0 ? q : q2) + ((TreeItem)((System.Windows.Forms.TreeNode)listviewY.Tag).Tag).Context.Sequence.ToString().PadLeft(3, '0')

                       );
                    break;
                // None leaves the result at 0.
                case ColumnAlignment.None:
                    break;
            }
            // The result is negated for every order except Descending, so an ascending list gets
            // the reverse of the key comparison.
            if (Order != System.Windows.Forms.SortOrder.Descending)
                // Invert the value returned by String.Compare.
                compareResult = -compareResult;
            else if (Order == System.Windows.Forms.SortOrder.None) compareResult = 0;
            return compareResult;
        }

    }
}
