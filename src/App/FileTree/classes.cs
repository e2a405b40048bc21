/*
 * Defines plain data classes for entries in a tree of nodes and their related records, plus a
 * generic deep-copy helper that round-trips an object through binary serialization in memory.
 * TreeItem is the central type. Its constructors and CopyFrom build an item from loose values or
 * from another item, copying strings and the Hashes list and copying a ViewSettings payload
 * through its memberwise Copy. They share, rebuild or overwrite the ItemFinder context depending
 * on the overload. ImageSource loads an image first through its path and then from a cached
 * stream, recording the result's size. NodeLink tests a bound node against a form and parent pair,
 * and TimestampCache keeps one TimedFlag per string key.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using App.Ui;
using Explorer;
using Resources;

namespace App.FileTree
{
    public static class Cloner
    {
        /// <summary>
        /// Round-trips source through BinaryFormatter in an in-memory stream, so the result shares
        /// no references with source as far as the serialized graph reaches. Every type in that
        /// graph must be serializable or Serialize throws; the finally block still closes the
        /// stream and the exception reaches the caller.
        /// </summary>
        public static T DeepClone<T>(T source)
        {
            T result;
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            try
            {
                formatter.Serialize(stream, source);
                // Serialize leaves the position at the end of the written bytes; without
                // rewinding, Deserialize would start reading at the end of the stream and fail.
                stream.Position = 0;
                result = (T)formatter.Deserialize(stream);
            }
            finally
            {
                stream.Close();
            }
            return result;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// An image to load, the size last measured for it, and a list of integer indexes that AddIndex
    /// keeps free of duplicates.
    /// </summary>
    public class ImageSource
    {
        public bool IsPinned;
        public string Path = StringTable.GetString0();
        public MemoryStream SourceStream;
        /// <summary>
        /// Starts at 0x0 and is rewritten by LoadImage: the loaded image's size on success, 0x0
        /// again on failure.
        /// </summary>
        public Size Size = new Size(0, 0);
        public MemoryStream CachedStream;
        public List<int> Indexes = new List<int>();
        public ImageSource() { }
        public ImageSource(string path)
        {
            Path = path;
        }
        public ImageSource(Size size)
        {
            Size = size;
        }
        public ImageSource(int index)
        {
            AddIndex(index);
        }
        public ImageSource(string path, Size size)
        {
            Path = path;
            Size = size;
        }
        public ImageSource(string path, bool isPinned, Size size, MemoryStream sourceStream)
        {
            Path = path;
            IsPinned = isPinned;
            Size = size;
            SourceStream = sourceStream;
        }
        public ImageSource(Size size, int index)
        {
            Size = size;
            AddIndex(index);
        }
        public ImageSource(string path, Size size, int index)
        {
            Path = path;
            Size = size;
            AddIndex(index);
        }
        /// <summary>
        /// Appends index only when it is not already present, so the list behaves as an ordered
        /// set; adding 3, 5, 3 leaves [3, 5]. Contains scans the list, so each call is linear in
        /// its length.
        /// </summary>
        public void AddIndex(int index)
        {
            if (!(Indexes.Contains(index)))
            {
                Indexes.Add(index);
            }
        }
        /// <summary>
        /// Tries two sources in order and returns the first image obtained: the thumbnail loader
        /// for Path, then CachedStream. status starts with one StringTable value and is replaced by
        /// whatever LoadThumbnail reports when Path is not null. It is set to another StringTable
        /// value when both sources fail, and on success it keeps the value it last had. An
        /// exception inside the try block is logged and treated as failure, so the method returns
        /// null rather than throwing.
        /// </summary>
        public Image LoadImage(NodeHelper owner, out string status)
        {
            status = StringTable.aMX();

            try
            {
                string path;
                Image image;
                bool found;
                
                path = Path;
                // A null Path skips the loader and goes straight to CachedStream.
                if (path != null)
                {
                    image = fenbeTix.fenbeTix.LoadThumbnail(owner, path, false, false, out found, out status);
                    // A null image from the loader falls through to CachedStream instead of ending
                    // the attempt.
                    if (image != null)
                    {
                        // Size follows the image actually returned, so callers can read its
                        // dimensions after the call.
                        Size = image.Size;
                        return image;
                    }
                }
                if (CachedStream != null) 
                {            
                    // Rewinds first, because an earlier read can leave the position at the end,
                    // and Image.FromStream would then find no data.
                    CachedStream.Position = 0;
                    // Image.FromStream throws on data it cannot decode, which the catch below
                    // turns into a null result. The returned image keeps reading from
                    // CachedStream, so that stream must stay open while the image is in use.
                    image = Image.FromStream(CachedStream);
                    if (image != null)
                    {
                        Size = image.Size;
                        return image;
                    }
                }
            }
            catch (Exception e)
            {
                // Logs the message and then the stack trace as two entries; control then continues
                // to the failure path below.
                fenbeTix.fenbeTix.LogMessage(0, true, StringTable.aMx() + e.Message);
                fenbeTix.fenbeTix.LogMessage(0, false, e.StackTrace);
            }

            // Reached when neither source gave an image or an exception was caught; resetting Size
            // keeps a size from an earlier successful load from being reported.
            Size = new Size(0, 0);
            status = StringTable.aMY();
            return null;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Holds only value-type fields, so the memberwise clone in Copy gives a fully independent
    /// object. TreeItem relies on this when it copies a ViewSettings payload.
    /// </summary>
    public class ViewSettings
    {
        public int Layout;
        public int Padding;
        public int Gap;
        public bool Compact;
        public int Margin = 128;
        public int Scale = 2;
        public int Quality = 128;
        public int Limit = 128;
        public int Brightness = 66;
        public int Contrast = 66;
        public int Saturation = 66;
        public int Tint = 66;
        public int Sharpness = 66;
        public int Warmth = 66;
        public int Vibrance = 66;
        public int Exposure = 66;
        public int Clarity = 66;
        public bool ShowIcons = true;
        public bool ShowLabels = true;
        public bool ShowSizes = true;
        public bool ShowDates = true;
        public bool ShowHidden = true;
        public bool ShowThumbs = true;
        public bool ShowFolders = true;
        public bool ShowExtensions = true;
        public bool ShowPreviews = true;
        public bool ShowStatus = true;
        public bool ShowToolbar = true;
        /// <summary>
        /// Reads and writes Scale itself, so dee and Scale always hold the same value.
        /// </summary>
        public int dee { get { return Scale; } set { Scale = value; } }
        public ViewSettings() { }

        public ViewSettings Copy()
        {
            return (ViewSettings)MemberwiseClone();
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Data for one tree entry. All but the parameterless constructor create a new TreeNode for
    /// Node and put the caller's node, or the source item's tag, into its Tag, so the item's own
    /// node and that node are separate objects.
    /// </summary>
    public class TreeItem
    {
        public int Index;
        public int Level;
        public long Created;
        public long Modified;
        public int Kind;
        public int Order;
        public int Mode;
        public object Payload;
        public long Offset;
        public string FullPath;
        public string Hint;
        public string Name = StringTable.GetString0();
        public long Length;
        public FileAttributes FileFlags;
        public string Owner;
        public TreeNode Node;
        public TreeNode PrevNode;
        public TreeNode ParentNode;
        public long Total;
        public object Extra;
        public object Meta;
        public object Cookie;
        public List<ulong> Hashes;
        public int Rank;
        public string Note;
        public ItemFinder Context;
        public Image Preview;
        // The names under which FormStatus reaches the fields above.
        public long ddb { get { return Created; } set { Created = value; } }
        public int dde { get { return Order; } set { Order = value; } }
        public object ddg { get { return Payload; } set { Payload = value; } }
        public string ddi { get { return FullPath; } set { FullPath = value; } }
        public long ddq { get { return Total; } set { Total = value; } }
        public object ddr { get { return Extra; } set { Extra = value; } }
        public ItemFinder ddv { get { return Context; } set { Context = value; } }
        /// <summary>
        /// Leaves Context, Node and Hashes null. The copying members below read source.Context and
        /// source.Hashes, so they throw when given an item built this way until those fields are
        /// set.
        /// </summary>
        public TreeItem() { }
        /// <summary>
        /// Builds a fresh ItemFinder tagged with contextId. The other constructors take an
        /// ItemFinder from outside or copy one.
        /// </summary>
        public TreeItem(TreeNode node, int index, long offset, int kind, int order, long created, object payload, string fullPath, long modified, long length, string name, FileAttributes fileFlags, object extra, object meta, int rank, string note, long contextId)
        {
            // The new context starts with mode and sequence zero, its Offset set to contextId, no
            // user data, the default highlight colour and an empty id list.
            ItemFinder state = new ItemFinder();
            state.Mode = 0;
            state.Sequence = 0;
            state.Offset = contextId;
            state.Title = StringTable.GetString0();
            state.ClearIfEmpty(StringTable.GetString0());
            state.UserData = null;
            state.HighlightColor = NodeHelper.DefaultColor;
            state.ItemIds = new List<ulong>();

            Context = state;

            Index = index;

            Created = created;
            Modified = modified;
            Kind = kind;
            Order = order;
            Payload = payload;
            Offset = offset;
            // String.Copy throws on null, so fullPath and name must not be null; the copies are
            // new string objects separate from the arguments.
            FullPath = String.Copy(fullPath);
            Length = length;
            FileFlags = fileFlags;
            Name = String.Copy(name);
            Owner = StringTable.GetString0();
            // The item gets its own TreeNode, and the node passed in is kept only as that node's
            // Tag.
            Node = new TreeNode();
            Node.Tag = node;
            ParentNode = null;
            Total = 0;

            Hashes = new List<ulong>();

            Extra = extra;
            Meta = meta;
            Rank = rank;
            Note = note;
        }
        /// <summary>
        /// Same as the constructor above, except that context is stored by reference, so every item
        /// built with the same ItemFinder shares it and sees changes made through any of them.
        /// </summary>
        public TreeItem(TreeNode node, int index, long offset, int kind, int order, long created, object payload, string fullPath, long modified, long length, string name, FileAttributes fileFlags, object extra, object meta, int rank, string note, ItemFinder context)
        {
            Context = context;
            Index = index;

            Created = created;
            Modified = modified;
            Kind = kind;
            Order = order;
            Payload = payload;
            Offset = offset;
            FullPath = String.Copy(fullPath);
            Length = length;
            FileFlags = fileFlags;
            Name = String.Copy(name);
            Owner = StringTable.GetString0();
            Node = new TreeNode();
            Node.Tag = node;
            ParentNode = null;
            Total = 0;

            Hashes = new List<ulong>();

            Extra = extra;
            Meta = meta;
            Rank = rank;
            Note = note;
        }
        /// <summary>
        /// Minimal item: only Index, Created and the shared context come from the caller, and every
        /// other field gets zero, null or a StringTable value.
        /// </summary>
        public TreeItem(TreeNode node, int index, long created, ItemFinder context)
        {
            Context = context;
            Index = index;

            Created = created;
            Modified = 0;
            Kind = 0;
            Order = 0;
            Payload = null;
            Offset = 0;
            FullPath = StringTable.GetString0();
            Length = 0;
            FileFlags = 0;
            Name = StringTable.GetString0();
            Owner = StringTable.GetString0();
            Node = new TreeNode();
            Node.Tag = node;
            ParentNode = null;
            Total = 0;

            Hashes = new List<ulong>();

            Extra = null;
            Meta = null;

            Rank = 0;

            Note = StringTable.GetString0();
        }
        /// <summary>
        /// Copies source's values into a new item that shares the given context. Hashes gets its
        /// own list and a ViewSettings payload gets its own copy; a payload of any other type is
        /// not carried over and Payload stays null. Extra, Meta and ParentNode remain shared
        /// references with source.
        /// </summary>
        public TreeItem(TreeNode node, TreeItem source, ItemFinder context)
        {
            Context = context;
            Index = source.Index;

            Created = source.Created;
            Modified = source.Modified;
            Kind = source.Kind;
            Order = source.Order;
            ViewSettings settings = source.Payload as ViewSettings;
            if (settings != null)
            {
                Payload = settings.Copy();
            }
            Offset = source.Offset;
            // source.FullPath, Name and Owner must be non-null here and in the other copying
            // members, because String.Copy throws on null.
            FullPath = String.Copy(source.FullPath);
            Length = source.Length;
            FileFlags = source.FileFlags;
            Name = String.Copy(source.Name);
            Owner = String.Copy(source.Owner);
            Node = new TreeNode();
            Node.Tag = node;
            // ParentNode comes from source by reference, not from the node argument, so the copy
            // reports the source's parent.
            ParentNode = source.ParentNode;
            Total = source.Total;

            Hashes = new List<ulong>(source.Hashes);

            Extra = source.Extra;
            Meta = source.Meta;
            Rank = source.Rank;

            Note = source.Note;
        }
        /// <summary>
        /// Unlike the constructor that takes an ItemFinder, this one gives the copy its own
        /// ItemFinder built from the source's, so later changes to one item's context do not
        /// touch the other's.
        /// </summary>
        public TreeItem(TreeNode node, TreeItem source)
        {
            Context = new ItemFinder(source.Context);

            Hashes = new List<ulong>(source.Hashes);
            Index = source.Index;

            Created = source.Created;
            Modified = source.Modified;
            Kind = source.Kind;
            Order = source.Order;
            ViewSettings settings = source.Payload as ViewSettings;
            if (settings != null)
            {
                Payload = settings.Copy();
            }
            Offset = source.Offset;
            FullPath = String.Copy(source.FullPath);
            Length = source.Length;
            FileFlags = source.FileFlags;
            Name = String.Copy(source.Name);
            Owner = String.Copy(source.Owner);
            Node = new TreeNode();
            // Tag is the node passed in, not the source's tag; the constructors without a node
            // argument use the source's tag instead.
            Node.Tag = node;
            ParentNode = source.ParentNode;
            Total = source.Total;

            Hashes = new List<ulong>(source.Hashes);

            Extra = source.Extra;
            Meta = source.Meta;
            Rank = source.Rank;

            Note = source.Note;
        }
        /// <summary>
        /// Copies source completely, including a separate ItemFinder. With no node argument, the
        /// new Node takes source.Node's Tag, and the ?. operator lets a source whose Node is null
        /// yield a null Tag instead of throwing.
        /// </summary>
        public TreeItem(TreeItem source)
        {
            Context = new ItemFinder(source.Context);

            Hashes = new List<ulong>(source.Hashes);
            Index = source.Index;

            Created = source.Created;
            Modified = source.Modified;
            Kind = source.Kind;
            Order = source.Order;
            ViewSettings settings = source.Payload as ViewSettings;
            if (settings != null)
            {
                Payload = settings.Copy();
            }
            Offset = source.Offset;
            FullPath = String.Copy(source.FullPath);
            Length = source.Length;
            FileFlags = source.FileFlags;
            Name = String.Copy(source.Name);
            Owner = String.Copy(source.Owner);
            Node = new TreeNode();
            Node.Tag = source.Node?.Tag;
            ParentNode = source.ParentNode;
            Total = source.Total;

            Hashes = new List<ulong>(source.Hashes);

            Extra = source.Extra;
            Meta = source.Meta;
            Rank = source.Rank;
            Note = source.Note;
        }
        /// <summary>
        /// The passed ItemFinder is overwritten field by field from the source's context, so any
        /// values it held before are lost. gwb and gvy are assigned by reference, so both items end
        /// up sharing those lists.
        /// </summary>
        public TreeItem(TreeItem source, ItemFinder context)
        {
            Context = context;
            // Both context and source.Context must be non-null. The passed object is mutated in
            // place, so anything else holding it sees the source's values afterwards.
            Context.Mode = source.Context.Mode;
            Context.Sequence = source.Context.Sequence;
            Context.Offset = source.Context.Offset;
            Context.Title = source.Context.Title;
            Context.UserData = source.Context.UserData;
            Context.HighlightColor = source.Context.HighlightColor;
            Context.CurrentIndex = source.Context.CurrentIndex;
            Context.ItemIds = source.Context.ItemIds;
            Context.Nodes = source.Context.Nodes;
            Hashes = new List<ulong>(source.Hashes);
            Index = source.Index;

            Created = source.Created;
            Modified = source.Modified;
            Kind = source.Kind;
            Order = source.Order;
            ViewSettings settings = source.Payload as ViewSettings;
            if (settings != null)
            {
                Payload = settings.Copy();
            }
            Offset = source.Offset;
            FullPath = String.Copy(source.FullPath);
            Length = source.Length;
            FileFlags = source.FileFlags;
            Name = String.Copy(source.Name);
            Owner = String.Copy(source.Owner);
            Node = new TreeNode();
            Node.Tag = source.Node?.Tag;
            ParentNode = source.ParentNode;
            Total = source.Total;

            Hashes = new List<ulong>(source.Hashes);

            Extra = source.Extra;
            Meta = source.Meta;
            Rank = source.Rank;

            Note = source.Note;
        }

        /// <summary>
        /// Copies every field from the source into this item in place and keeps this item's
        /// ItemFinder object. gwb and gvy end up shared with the source's context. A new TreeNode
        /// replaces Node, so the node this item had before is no longer referenced here.
        /// </summary>
        public void CopyFrom(TreeItem source)
        {
            Context.Mode = source.Context.Mode;
            Context.Sequence = source.Context.Sequence;
            Context.Offset = source.Context.Offset;
            Context.Title = source.Context.Title;
            Context.UserData = source.Context.UserData;
            Context.HighlightColor = source.Context.HighlightColor;
            Context.CurrentIndex = source.Context.CurrentIndex;
            Context.ItemIds = source.Context.ItemIds;
            Context.Nodes = source.Context.Nodes;
            Hashes = new List<ulong>(source.Hashes);
            Index = source.Index;

            Created = source.Created;
            Modified = source.Modified;
            Kind = source.Kind;
            Order = source.Order;
            // Unlike the constructors, this clears an existing payload that is not a ViewSettings,
            // so after the call Payload is either a fresh ViewSettings copy or null.
            ViewSettings settings = source.Payload as ViewSettings;
            if (settings != null)
            {
                Payload = settings.Copy();
            }
            else
            {
                Payload = null;
            }
            Offset = source.Offset;
            FullPath = String.Copy(source.FullPath);
            Length = source.Length;
            FileFlags = source.FileFlags;
            Name = String.Copy(source.Name);
            Owner = String.Copy(source.Owner);
            Node = new TreeNode();
            Node.Tag = source.Node?.Tag;
            ParentNode = source.ParentNode;
            Total = source.Total;

            Hashes = new List<ulong>(source.Hashes);

            Extra = source.Extra;
            Meta = source.Meta;
            Rank = source.Rank;

            Note = source.Note;
        }
        /// <summary>
        /// Replaces only the ItemFinder. gwb always gets a new list, and gvy gets a new list that
        /// is empty when the source's is null, so the lists are never shared with the source.
        /// Fields such as Index, Name and Hashes are left unchanged.
        /// </summary>
        public void CloneStateFrom(TreeItem source)
        {
            Context = new ItemFinder();
            Context.Mode = source.Context.Mode;
            Context.Sequence = source.Context.Sequence;
            Context.Offset = source.Context.Offset;
            Context.Title = source.Context.Title;
            Context.UserData = source.Context.UserData;
            Context.HighlightColor = source.Context.HighlightColor;
            Context.CurrentIndex = source.Context.CurrentIndex;
            // The List copy constructor throws on null, so source.Context.ItemIds must be set,
            // whereas a null Nodes is handled on the next line.
            Context.ItemIds = new List<ulong>(source.Context.ItemIds);
            Context.Nodes = source.Context.Nodes != null ? new List<TreeNode>(source.Context.Nodes) : new List<TreeNode>();
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Links a bound node to the form and parent it belongs to, or carries a pair of ids; each
    /// constructor fills only its own group of fields.
    /// </summary>
    public class NodeLink
    {
        public TreeNode ParentNode;
        public Form Form;
        public TreeNode BoundNode;
        /// <summary>
        /// Read-only view of BoundNode; changes go through the field.
        /// </summary>
        public TreeNode Node { get { return BoundNode; } }
        /// <summary>A class id that items give up for NewId when two class entries are merged.</summary>
        public ulong OldId;
        public ulong NewId;

        public NodeLink() { }
        /// <summary>
        /// Takes the new id first and the old id second, the reverse of the field order above.
        /// </summary>
        public NodeLink(ulong newId, ulong oldId)
        {
            NewId = newId;
            OldId = oldId;
        }
        public NodeLink(TreeNode boundNode)
        {
            BoundNode = boundNode;
        }
        /// <summary>
        /// The NodeHelper is stored in the Form field, which Matches later compares by reference.
        /// </summary>
        public NodeLink(NodeHelper form, TreeNode parentNode, TreeNode boundNode)
        {
            Form = form;
            ParentNode = parentNode;
            BoundNode = boundNode;
        }
        /// <summary>
        /// Requires the same form and parent objects by reference. Under a non-null parent a node
        /// matches by equal Text, so a different TreeNode with the same text under that parent
        /// still counts. With a null parent, only the very node that was bound matches. BoundNode
        /// and node must be non-null when parentNode is set, since their Text is read.
        /// </summary>
        public bool Matches(NodeHelper form, TreeNode parentNode, TreeNode node)
        {
            if (Object.ReferenceEquals(Form, form) && Object.ReferenceEquals(ParentNode, parentNode))
            {
                if (parentNode != null)
                {
                    if (BoundNode.Text == node.Text)
                    {
                        return true;
                    }
                }
                else
                {
                    if (Object.ReferenceEquals(BoundNode, node))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Pure reference test that ignores Form, ParentNode and Text; a null BoundNode matches a
        /// null node.
        /// </summary>
        public bool IsBoundTo(TreeNode node)
        {
            if (Object.ReferenceEquals(BoundNode, node))
            {
                return true;
            }

            return false;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Holds a size, an Archive2 folder and two texts; the setters only assign and do no checking.
    /// </summary>
    public class ItemInfo
    {
        public int Size;
        public Archive2 Folder;
        public string Description = StringTable.GetString0();
        public string Title = StringTable.GetString0();
        public ItemInfo() { }
        public ItemInfo(Archive2 folder)
        {
            Folder = folder;
        }
        public ItemInfo(Archive2 folder, string title)
        {
            Folder = folder;
            Title = title;
        }
        public ItemInfo(Archive2 folder, string title, string description)
        {
            Folder = folder;
            Title = title;
            Description = description;
        }
        public ItemInfo(Archive2 folder, string title, string description, int size)
        {
            Folder = folder;
            Title = title;
            Description = description;
            Size = size;
        }
        public void SetTitle(string title)
        {
            Title = title;
        }
        public void SetDescription(string description)
        {
            Description = description;
        }
        public void SetSize(int size)
        {
            Size = size;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// An integer id paired with a label. Label has no initializer, so the parameterless
    /// constructor leaves it null, unlike the string fields of Record and ItemInfo.
    /// </summary>
    public class Bookmark
    {
        public int Id;
        public string Label;
        public Bookmark() { }
        public Bookmark(int id, string label)
        {
            Id = id;
            Label = label;
        }
    }
}
namespace App.FileTree
{
    public class Record
    {
        public int Id;
        public string Name = StringTable.GetString0();
        public string Path = StringTable.GetString0();
        public bool IsHidden;
        public Record() { }
        /// <summary>
        /// Parameters come in the order id, name, isHidden, path, which differs from the field
        /// order.
        /// </summary>
        public Record(int id, string name, bool isHidden, string path)
        {
            Id = id;
            Name = name;
            IsHidden = isHidden;
            Path = path;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Key, Value and Extra have no initializers and stay null when the parameterless constructor
    /// is used.
    /// </summary>
    public class Setting
    {
        public bool IsEnabled;
        public string Key;
        public string Value;
        public string Extra;
        public bool IsDefault;
        public Setting() { }
        public Setting(bool isEnabled, string key, string value, string extra, bool isDefault)
        {
            IsEnabled = isEnabled;
            Key = key;
            Value = value;
            Extra = extra;
            IsDefault = isDefault;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Holds two images with a caption and a source string. The images are stored as given, and
    /// nothing here disposes them.
    /// </summary>
    public class ThumbnailPair
    {
        public Image Small;
        public Image Large;
        public string Caption = StringTable.GetString0();
        public string Source = StringTable.GetString0();
        public ThumbnailPair() { }
        public ThumbnailPair(string caption, string source, Image small, Image large)
        {
            Caption = caption;
            Source = source;
            Small = small;
            Large = large;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// A flag with a long timestamp; TimestampCache stores one of these per key.
    /// </summary>
    public class TimedFlag
    {
        public bool Enabled;
        public long Timestamp;
        public TimedFlag() { }
        public TimedFlag(bool enabled, long timestamp)
        {
            Enabled = enabled;
            Timestamp = timestamp;
        }
    }
}
namespace App.FileTree
{
    /// <summary>
    /// Maps string keys to TimedFlag entries, with an Enabled flag of its own kept apart from the
    /// per-entry flags.
    /// </summary>
    public class TimestampCache
    {
        public bool Enabled = false;
        public Dictionary<string, TimedFlag> Entries = new Dictionary<string, TimedFlag>();
        public TimestampCache() { }
        public TimestampCache(bool enabled)
        {
            Enabled = enabled;
        }
        /// <summary>
        /// Dictionary.Add throws on a null key, so key must not be null.
        /// </summary>
        public TimestampCache(bool enabled, string key, bool flag, long timestamp)
        {
            Enabled = enabled;
            Entries.Add(key, new TimedFlag(flag, timestamp));
        }
        /// <summary>
        /// Inserts or replaces the entry for key and returns the stored object. An existing entry
        /// is replaced by a new TimedFlag rather than changed in place, so a reference returned by
        /// an earlier call keeps its old values. Put("a", true, 10) followed by Put("a", false, 20)
        /// leaves the entry reading false at 20, while the first returned object still reads true
        /// at 10. A null key throws from ContainsKey.
        /// </summary>
        public TimedFlag Put(string key, bool enabled, long timestamp)
        {
            if (Entries.ContainsKey(key))
            {
                Entries[key] = new TimedFlag(enabled, timestamp);
            }
            else
            {
                Entries.Add(key, new TimedFlag(enabled, timestamp));
            }
            return Entries[key];
        }
    }
}
