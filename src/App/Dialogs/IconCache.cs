/*
 * Maps lowercased keys (full paths, file extensions or names chosen by the caller) to positions in
 * one WinForms ImageList, and adds shell icons the first time a key is asked for. GetIconIndex,
 * GetIndexForFile and GetIndexForExtension look a key up in entries. On a miss they fetch an icon
 * through ShellThumbnails.GetIconWithFlags with the flags given at construction, append its bitmap
 * and record the index, so later calls reuse it. AddImage and AddMapping set keys directly, and
 * the image getters attach any tag recorded by SetTag. Failed or throwing lookups return index 0,
 * so image 0 is the fallback.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace App.Dialogs
{
	[DefaultMember("Item")]
	public class IconCache
	{
		/// <summary>
		/// Pairs an ImageList position with a kind number. GetIndexForFile stores 0 for
		/// placeholders and the shell-icon paths store 1, while AddImage and AddMapping store
		/// whatever the caller passes.
		/// </summary>
		public class Entry
		{
			public int Index;

			public int Kind;

			public Entry(int index, int kind)
			{
				Index = index;
				Kind = kind;
			}
		}

		public const int StateNone = 0;

		public const int StateFile = 1;

		public const int StateFolder = 2;

		public const int StateDefault = 3;

		/// <summary>
		/// Keys are lowercased before every insert and lookup, so 'A.TXT' and 'a.txt' share one
		/// entry, and several keys may point at the same index.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<string, Entry> entries;

		private readonly ImageList imageList;

		/// <summary>
		/// Tags are keyed by image index and applied by TaggedImage whenever that image is read.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<int, int> tags = new System.Collections.Generic.Dictionary<int, int>();

		private readonly NativeMethods.FileInfoFlags fileInfoFlags;

		public IconCache(System.ComponentModel.IContainer container, NativeMethods.FileInfoFlags flags)
		{
			entries = new System.Collections.Generic.Dictionary<string, Entry>();
			// Passing the container ties the list's disposal to the container's.
			imageList = new ImageList(container);
			fileInfoFlags = flags;
		}

		/// <summary>
		/// For a known key the bitmap is replaced in place, so the index callers already hold stays
		/// valid. Only a new key grows the list.
		/// </summary>
		public int AddImage(string key, Image image, Color transparentColor, int kind)
		{
			key = key.ToLower();
			int result;
			if (!entries.ContainsKey(key))
			{
				result = imageList.Images.Add(image, transparentColor);
				entries.Add(key, new Entry(result, kind));
			}
			else
			{
				result = entries[key].Index;
				imageList.Images[result] = image;
				entries[key].Kind = kind;
			}
			return entries[key].Index;
		}

		/// <summary>
		/// Only records a link from key to index, and the index is not checked against the list. An
		/// existing key is overwritten with a fresh Entry.
		/// </summary>
		public int AddMapping(string key, int index, int kind)
		{
			key = key.ToLower();
			if (!entries.ContainsKey(key))
			{
				entries.Add(key, new Entry(index, kind));
			}
			else
			{
				entries[key] = new Entry(index, kind);
			}
			return entries[key].Index;
		}

		/// <summary>
		/// When addPlaceholder is true, a path that doesn't exist gets its own copy of image 0 with
		/// kind 0. Otherwise 0 is returned and nothing is cached. If the list is still empty,
		/// reading image 0 throws and the catch returns 0.
		/// </summary>
		public int GetIndexForFile(string path, bool addPlaceholder)
		{
			try
			{
				path = path.ToLower();
				if (!entries.ContainsKey(path))
				{
					if (!File.Exists(path))
					{
						if (addPlaceholder)
						{
							int which = imageList.Images.Add(imageList.Images[0], Color.Transparent);
							entries.Add(path, new Entry(which, 0));
						}
						else
						{
							int result = 0;
							return result;
						}
					}
					else
					{
						// If no shell icon is returned, the method gives 0 without caching, so the
						// next call asks the shell again.
						Icon icon = ShellThumbnails.GetIconWithFlags(path, fileInfoFlags);
						if (icon != null)
						{
							int which2 = imageList.Images.Add(icon.ToBitmap(), Color.Transparent);
							entries.Add(path, new Entry(which2, 1));
						}
						else
						{
							int result = 0;
							return result;
						}
					}
				}
				return entries[path].Index;
			}
			catch (Exception ex)
			{
				DockHelper.ShowMainFormWithText(true, Resources.StringTable.atO() + ex.Message);
				DockHelper.ShowMainFormWithText(false, ex.StackTrace);
				int result = 0;
				return result;
			}
		}

		public int GetIndexForExtension(string path)
		{
			try
			{
				// The key is the lowercased extension with its dot, e.g. 'Notes.TXT' gives '.txt'.
				// An extension equal to GetString0() returns 0 and is not cached.
				if ((path = Path.GetExtension(path).ToLower()) == Resources.StringTable.GetString0())
				{
					int result = 0;
					return result;
				}
				if (!entries.ContainsKey(path))
				{
					Icon icon = ShellThumbnails.GetIconWithFlags(path, fileInfoFlags);
					if (icon != null)
					{
						int which = imageList.Images.Add(icon.ToBitmap(), Color.Transparent);
						entries.Add(path, new Entry(which, 1));
					}
					else
					{
						int result = 0;
						return result;
					}
				}
				return entries[path].Index;
			}
			catch (Exception ex)
			{
				DockHelper.ShowMainFormWithText(true, Resources.StringTable.ato() + ex.Message);
				DockHelper.ShowMainFormWithText(false, ex.StackTrace);
				int result = 0;
				return result;
			}
		}

		public void SetTag(int index, int tag)
		{
			tags[index] = tag;
		}

		/// <summary>
		/// Sets Tag on the image read from the list only when SetTag recorded a tag for that index.
		/// </summary>
		private Image TaggedImage(int index)
		{
			Image image = imageList.Images[index];
			if (tags.ContainsKey(index))
			{
				image.Tag = tags[index];
			}
			return image;
		}

		/// <summary>
		/// Chooses a cache key for each path. Directories and paths whose extension equals
		/// GetString0() get a full-path key, and so do the three extensions tested below unless
		/// caching is disabled. Other files share one entry per extension, e.g. 'a.doc' and 'b.DOC'
		/// both use '.doc'.
		/// </summary>
		public int GetIconIndex(string path)
		{
			try
			{
				// When the lowercased path contains EC(), shortcut resolution and the full-path
				// branch for the three extensions are skipped, so such files fall back to their
				// extension key.
				bool disableCaching = path.ToLower().IndexOf(Resources.StringTable.EC()) != -1;
				if (!disableCaching && Path.GetExtension(path).Equals(Resources.StringTable.FO(), StringComparison.OrdinalIgnoreCase))
				{
					// For a path whose extension matches FO(), the resolved target replaces the
					// path unless resolution returns GetString0(). The key is then derived from
					// the target.
					string resolved = ShellUtils.ResolveShortcutPath(path, 1000);
					if (resolved != Resources.StringTable.GetString0())
					{
						path = resolved;
					}
				}
				string directoryExtension;
				if (Directory.Exists(path))
				{
					directoryExtension = Resources.StringTable.GetString0();
				}
				else
				{
					directoryExtension = Path.GetExtension(path).ToLower();
				}
				string text;
				if (!disableCaching && (directoryExtension == Resources.StringTable.Fn() || directoryExtension == Resources.StringTable.GetString312() || directoryExtension == Resources.StringTable.Fo()))
				{
					text = path.ToLower();
				}
				else if (directoryExtension == Resources.StringTable.GetString0())
				{
					text = path.ToLower();
				}
				else
				{
					text = directoryExtension;
				}
				if (!entries.ContainsKey(text))
				{
					// For the Fn() extension, a file that doesn't exist returns 0 without asking
					// the shell.
					if (directoryExtension == Resources.StringTable.Fn() && !disableCaching && !File.Exists(path))
					{
						int result = 0;
						return result;
					}
					Icon icon = ShellThumbnails.GetIconWithFlags(text, fileInfoFlags);
					if (icon != null)
					{
						int which = imageList.Images.Add(icon.ToBitmap(), Color.Transparent);
						entries.Add(text, new Entry(which, 1));
					}
					else
					{
						int result = 0;
						return result;
					}
				}
				return entries[text].Index;
			}
			catch (Exception ex)
			{
				DockHelper.ShowMainFormWithText(true, Resources.StringTable.atP() + ex.Message);
				DockHelper.ShowMainFormWithText(false, ex.StackTrace);
				int result = 0;
				return result;
			}
		}

		public ImageList Images()
		{
			return imageList;
		}

		/// <summary>
		/// Returns the live dictionary, so any change a caller makes alters the cache directly.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, Entry> Entries()
		{
			return entries;
		}

		public bool HasKey(string key)
		{
			return entries.ContainsKey(key.ToLower());
		}

		/// <summary>
		/// Unlike GetIconIndex, this only reads the cache and never adds an entry. A miss gives 0.
		/// </summary>
		public int FindIndex(string key)
		{
			key = key.ToLower();
			if (!entries.ContainsKey(key))
			{
				int result = 0;
				return result;
			}
			return entries[key].Index;
		}

		/// <summary>
		/// A miss yields image 0 rather than null.
		/// </summary>
		public Image GetImage(string key)
		{
			key = key.ToLower();
			if (!entries.ContainsKey(key))
			{
				return TaggedImage(0);
			}
			return TaggedImage(entries[key].Index);
		}

		/// <summary>
		/// An index outside the list throws, which is caught, reported and answered with null.
		/// </summary>
		public Image GetImageAt(int index)
		{
			try
			{
				return TaggedImage(index);
			}
			catch (Exception ex)
			{
				DockHelper.ShowMainFormWithText(true, Resources.StringTable.atp() + ex.Message);
				DockHelper.ShowMainFormWithText(false, ex.StackTrace);
				return null;
			}
		}

		/// <summary>
		/// A miss gives 0, the same kind stored for placeholders.
		/// </summary>
		public int GetKind(string key)
		{
			key = key.ToLower();
			if (!entries.ContainsKey(key))
			{
				int result = 0;
				return result;
			}
			return entries[key].Kind;
		}

		// The names under which the callers reach the members above.
		public int a(string path) { return GetIconIndex(path); }
		public int GetIndex(string path) { return GetIconIndex(path); }
		/// <summary>
		/// A path that can't be resolved reaches GetImageAt as index 0 and so returns image 0.
		/// </summary>
		public Image C(string path) { return GetImageAt(GetIconIndex(path)); }
		public int A(string key, int index, int kind) { return AddMapping(key, index, kind); }
		public int SetIndex(string key, int index, int kind) { return AddMapping(key, index, kind); }
		public int Store(string key, int index, int kind) { return AddMapping(key, index, kind); }
		public int Load(string path) { return GetIconIndex(path); }
		public int A(string key, Image image, Color transparentColor, int kind) { return AddImage(key, image, transparentColor, kind); }
		public int AddIcon(string key, Image image, Color transparentColor, int kind) { return AddImage(key, image, transparentColor, kind); }
		public int A(string path, bool addPlaceholder) { return GetIndexForFile(path, addPlaceholder); }
		public int SetEnabled(string path, bool addPlaceholder) { return GetIndexForFile(path, addPlaceholder); }
		public ImageList A() { return Images(); }
		public ImageList GetImageList() { return Images(); }
		public System.Collections.Generic.Dictionary<string, Entry> GetEntries() { return Entries(); }
		public bool Contains(string key) { return HasKey(key); }
		public int IndexOf(string key) { return FindIndex(key); }
		public Image GetIcon(string key) { return GetImage(key); }
		public Image GetImage(int index) { return GetImageAt(index); }
		public Image A(int index) { return GetImageAt(index); }
		public Image Get(string key) { return GetImage(key); }
		public int c(string key) { return GetKind(key); }
		public int GetState(string key) { return GetKind(key); }
		public int GetSourceKind(string key) { return GetKind(key); }
		public int GetFileKind(string key) { return GetKind(key); }
	}
}
