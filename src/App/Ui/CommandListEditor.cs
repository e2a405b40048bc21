using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using App.Dialogs;

namespace App.Ui
{
    /// <summary>
    /// Edits a set of rating-scale options (CommandMenuItem) in one row per field: a number box
    /// for the scale kind and other numbers, a check box for each flag, a text box for each text
    /// and a ten-line box for each label list. LoadItems shows the values of the options given;
    /// SaveItems writes the rows back into the options given, so the caller decides when a change
    /// is kept.
    /// </summary>
    public class CommandListEditor : UserControl
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly Dictionary<FieldInfo, Control> editors = new Dictionary<FieldInfo, Control>();

        public CommandListEditor()
        {
            this.table.Dock = DockStyle.Fill;
            this.table.AutoScroll = true;
            this.table.ColumnCount = 2;
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            foreach (FieldInfo field in typeof(CommandMenuItem).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Control editor;
                if (field.FieldType == typeof(bool))
                    editor = new CheckBox() { AutoSize = true };
                else if (field.FieldType == typeof(int))
                    editor = new NumericUpDown() { Maximum = int.MaxValue, Width = 60 };
                else if (field.FieldType == typeof(string[]))
                    editor = new TextBox() { Multiline = true, Height = 140, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
                else if (field.FieldType == typeof(string))
                    editor = new TextBox() { Dock = DockStyle.Fill };
                else
                    continue;
                this.editors.Add(field, editor);
                this.table.Controls.Add(new Label() { Text = field.Name, AutoSize = true, Anchor = AnchorStyles.Left });
                this.table.Controls.Add(editor);
            }
            this.Controls.Add(this.table);
        }

        public void LoadItems(CommandMenuItem items)
        {
            foreach (KeyValuePair<FieldInfo, Control> pair in this.editors)
            {
                object value = pair.Key.GetValue(items);
                if (pair.Value is CheckBox)
                    ((CheckBox)pair.Value).Checked = (bool)value;
                else if (pair.Value is NumericUpDown)
                    ((NumericUpDown)pair.Value).Value = Math.Max(0, (int)value);
                else if (value is string[])
                    ((TextBox)pair.Value).Lines = (string[])value;
                else
                    ((TextBox)pair.Value).Text = (string)value;
            }
        }

        /// <summary>
        /// A label list keeps its length: missing lines are stored as empty texts and lines past
        /// its end are dropped.
        /// </summary>
        public void SaveItems(CommandMenuItem items)
        {
            foreach (KeyValuePair<FieldInfo, Control> pair in this.editors)
            {
                if (pair.Value is CheckBox)
                    pair.Key.SetValue(items, ((CheckBox)pair.Value).Checked);
                else if (pair.Value is NumericUpDown)
                    pair.Key.SetValue(items, (int)((NumericUpDown)pair.Value).Value);
                else if (pair.Key.FieldType == typeof(string[]))
                {
                    string[] labels = (string[])pair.Key.GetValue(items);
                    string[] lines = ((TextBox)pair.Value).Lines;
                    for (int i = 0; i < labels.Length; i++)
                        labels[i] = i < lines.Length ? lines[i] : Resources.StringTable.GetString0();
                }
                else
                    pair.Key.SetValue(items, ((TextBox)pair.Value).Text);
            }
        }
    }
}
