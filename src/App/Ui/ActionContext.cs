/*
 * Records NodeSnapshot entries made between a start index and an end index, and replays them later
 * through NodeSnapshot.Restore. The add methods record only while isEnabled or isAltEnabled is
 * set, and most return the context so calls can be chained. AddOrMerge folds repeated entries for
 * one source. The BeginRange methods first copy the last visible entry as an invisible one
 * carrying the end index, then set the flags and rangeEnd. ApplyToSelected replays visible entries
 * in reverse and returns rangeStart, while ApplyToUnselected replays invisible entries in order
 * and returns rangeEnd.
 */
using Resources;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Ui
{
	public class ActionContext
	{
		public string label = StringTable.GetString0();

		public List<NodeSnapshot> entries = new List<NodeSnapshot>();

		public object primaryValue;

		public object secondaryValue;

		public bool isEnabled;

		public bool isAltEnabled;

		public bool isPending;

		public int rangeStart;

		public int lastAddedIndex;

		public int rangeEnd;

		public ActionContext()
		{
		}

		public ActionContext(string text, int start, bool enabled, object value)
		{
			// Both values start as the same object; only BeginRangeWithValue later replaces
			// secondaryValue alone.
			secondaryValue = (primaryValue = value);
			isEnabled = enabled;
			label = text;
			rangeStart = start;
		}

		public ActionContext(string text, int start, bool enabled, bool altEnabled, object value)
		{
			secondaryValue = (primaryValue = value);
			isEnabled = enabled;
			isAltEnabled = altEnabled;
			label = text;
			rangeStart = start;
		}

		public void SetIndexAndLabel(int start, string text)
		{
			rangeStart = start;
			label = text;
			Clear();
		}

		public ActionContext AddWithFlag(bool pending, NodeSnapshot snapshot)
		{
			if (isEnabled || isAltEnabled)
			{
				isPending = pending;
				AddEntry(snapshot);
			}
			return this;
		}

		public ActionContext AddNode(string text, int index, bool visible, TreeNode node)
		{
			if (isEnabled || isAltEnabled)
			{
				isPending = visible;
				AddOrMerge(text, index, visible, false, false, node);
			}
			return this;
		}

		public ActionContext AddValue(string text, int index, bool visible, bool shared, object value)
		{
			if (isEnabled || isAltEnabled)
			{
				// Unlike the other add methods, AddValue sets isPending to true whatever visible
				// is.
				isPending = true;
				AddOrMerge(text, index, visible, shared, false, value);
			}
			return this;
		}

		public ActionContext AddObject(string text, int index, bool visible, object value)
		{
			if (isEnabled || isAltEnabled)
			{
				isPending = visible;
				AddOrMerge(text, index, visible, false, false, value);
			}
			return this;
		}

		public bool AddEntry(NodeSnapshot snapshot)
		{
			if (isEnabled || isAltEnabled)
			{
				entries.Add(snapshot);
				return true;
			}
			return false;
		}

		public ActionContext AddNodeForced(string text, int index, bool visible, TreeNode node)
		{
			if (isEnabled || isAltEnabled)
			{
				isPending = visible;
				AddOrMerge(text, index, visible, false, true, node);
			}
			return this;
		}

		public bool AppendCopyOf(int sourceIndex, int index)
		{
			if (isEnabled || isAltEnabled)
			{
				// sourceIndex must be a valid index. Only a visible entry is copied, and the copy
				// is invisible with the new index while keeping Name, IsShared and Source.
				if (entries[sourceIndex].IsVisible)
				{
					isPending = false;
					entries.Add(new NodeSnapshot(entries[sourceIndex].Name, index, false, entries[sourceIndex].IsShared, entries[sourceIndex].Source));
					return true;
				}
			}
			return false;
		}

		public ActionContext AppendNode(string text, int index, bool visible, TreeNode node)
		{
			if (isEnabled || isAltEnabled)
			{
				isPending = visible;
				entries.Add(new NodeSnapshot(text, index, visible, false, node));
			}
			return this;
		}

		public bool AddOrMerge(string text, int index, bool visible, bool shared, bool forceNew, object source)
		{
			if (isEnabled || isAltEnabled)
			{
				// When no entry is added, lastAddedIndex stays equal to Count, one past the last
				// entry. For example, with three entries whose last is visible for source S,
				// adding another visible S adds nothing and leaves lastAddedIndex at 3.
				lastAddedIndex = entries.Count;
				int last = entries.Count - 1;
				if (forceNew || last == -1 || entries[last].IsVisible != visible || entries[last].Source != source || !visible)
				{
					// An invisible entry for the same source as the previous invisible entry
					// replaces it, so a run of such entries keeps only the newest.
					if (!forceNew && last != -1 && entries[last].IsVisible == visible && entries[last].Source == source && !visible)
					{
						entries.RemoveAt(last);
					}
					entries.Add(new NodeSnapshot(text, index, visible, shared, source));
					lastAddedIndex = entries.Count - 1;
				}
				return true;
			}
			return false;
		}

		public ActionContext BeginRange(int end, bool enabled)
		{
			// The copy is made before the flags change, so it is recorded only if recording was on
			// under the old flags.
			if (entries.Count != 0)
			{
				AppendCopyOf(entries.Count - 1, end);
			}
			isAltEnabled = (isEnabled = enabled);
			rangeEnd = end;
			return this;
		}

		public ActionContext BeginRangeFlags(int end, bool enabled, bool altEnabled)
		{
			if (entries.Count != 0)
			{
				AppendCopyOf(entries.Count - 1, end);
			}
			isEnabled = enabled;
			isAltEnabled = altEnabled;
			rangeEnd = end;
			return this;
		}

		public ActionContext BeginRangeWithValue(int end, bool enabled, object value)
		{
			if (entries.Count != 0)
			{
				AppendCopyOf(entries.Count - 1, end);
			}
			secondaryValue = value;
			isAltEnabled = (isEnabled = enabled);
			rangeEnd = end;
			return this;
		}

		/// <summary>
		/// Unlike the other BeginRange methods, this one makes no copy and drops every entry.
		/// </summary>
		public void BeginRangeAndReset(int end, bool enabled)
		{
			isAltEnabled = (isEnabled = enabled);
			rangeEnd = end;
			Clear();
		}

		public void TruncateTo(int count)
		{
			// count must lie between 0 and Count; otherwise RemoveRange throws.
			if (entries.Count != count)
			{
				entries.RemoveRange(count, entries.Count - count);
			}
		}

		public void Clear()
		{
			entries.Clear();
		}

		public int ApplyToSelected(ref bool changed)
		{
			// Walking backwards restores visible entries newest first.
			for (int i = entries.Count - 1; i >= 0; i--)
			{
				if (entries[i].IsVisible)
				{
					entries[i].Restore(true, ref changed);
				}
			}
			return rangeStart;
		}

		public int ApplyToUnselected(ref bool changed)
		{
			for (int i = 0; i < entries.Count; i++)
			{
				if (!entries[i].IsVisible)
				{
					entries[i].Restore(true, ref changed);
				}
			}
			return rangeEnd;
		}

		public int GetCount()
		{
			return entries.Count;
		}

		public int GetLastIndex()
		{
			// This can be one past the last entry; see AddOrMerge.
			return lastAddedIndex;
		}
	}
}
