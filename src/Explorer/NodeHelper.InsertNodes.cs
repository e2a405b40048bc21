/*
 * Creates, clones and inserts tree nodes whose Tag holds a TreeItem, and keeps their linked-id
 * lists, the ChangeCount marker and the undo records in step. Most insert paths build the node,
 * attach item data through CreateNodeData, then either give it the caller's linked ids or copy the
 * parent's. Where undo records are made, ActiveEntry.AddNode is called once before a change with
 * true and once after with false. Save methods split one edit into a begin call and an end call
 * that must come in that order. The walk methods step through nodes with FindAdjacentNode until it
 * returns null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.Dialogs;
using App.FileTree;
using App.Ui;
using Resources;

namespace Explorer
{
  public partial class NodeHelper : DockForm
  {
    /// <summary>
    /// Groups the catalog's primary, secondary and plain entries by id in that order, then hands
    /// the grouped entries and their id list to MapKeysByExtension, whose string-keyed map of id
    /// lists is returned.
    /// </summary>
    public Dictionary<String , List<ulong>> BuildIndexMap()
    {
      Dictionary<ulong , List<ClassDataControl.NodeEntry>> byId = new Dictionary<ulong , List<ClassDataControl.NodeEntry>>();
      fenbeTix.fenbeTix.AddEntriesById( byId , fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries , false );
      fenbeTix.fenbeTix.AddEntriesById( byId , fenbeTix.fenbeTix.ItemCatalog.SecondaryItems , false );
      fenbeTix.fenbeTix.AddEntriesById( byId , fenbeTix.fenbeTix.ItemCatalog.Entries , false );
      // The key list is copied so it no longer follows the dictionary if the dictionary changes
      // later.
      List<ulong> ids = new List<ulong>( byId.Keys );
      return fenbeTix.fenbeTix.MapKeysByExtension( byId , ids );
    }
    /// <summary>
    /// Returns a new list holding ids in their order, followed by each id from map[key] that is not
    /// yet in the result. For example, ids [1,2] with map[key] [2,3,3] gives [1,2,3]. The second 3
    /// is skipped because the first one is already in the list. ids itself is left unchanged, and a
    /// missing key returns a plain copy of ids.
    /// </summary>
    public List<ulong> MergeLinkedIds( String key , List<ulong> ids , Dictionary<String , List<ulong>> map )
    {
      var merged = new List<ulong>( ids );
      if ( map.ContainsKey( key ) )
      {
        // Walks a copy of the mapped list, so the loop never reads the map's own list while the
        // result grows.
        foreach ( ulong id in new List<ulong>( map[ key ] ) )
          if ( !merged.Contains( id ) )
            merged.Add( id );
      }
      return merged;
    }
    /// <summary>
    /// Adds a new child named by MakeUniqueName from the parent's text, placed at the end when
    /// index is -1 or at index otherwise. When InheritViewSettings is on, the parent's Tag must be
    /// a TreeItem whose Payload is a ViewSettings. That payload is copied, not shared. Unlike the
    /// other insert methods, no undo records are made here.
    /// </summary>
    public TreeNode InsertNode( TreeNode parent , Int32 index , Int32 nodeType , Int64 addFlags , List<ulong> linkedIds , Int32 kindMask )
    {
      TreeNode node = new TreeNode( MakeUniqueName( parent.Text , 1 , 0 , parent , fenbeTix.fenbeTix.ExtensionRegistry.NameFormat , fenbeTix.fenbeTix.ExtensionRegistry.NameLimit ) );
      if ( index == -1 )
        parent.Nodes.Add( node );
      else
        parent.Nodes.Insert( index , node );
      // ChangeCount is ORed with 1 on each edit, so after any change its low bit is set.
      ChangeCount |= 1;
      node.Tag = CreateNodeData( node , nodeType , 0L , 1 , 0 , Flag33554432 , fenbeTix.fenbeTix.ExtensionRegistry.InheritViewSettings ? ( (ViewSettings)( (TreeItem)parent.Tag ).Payload ).Copy() : new ViewSettings() , 0L , Resources.StringTable.GetString0() , 0L , 0L , Resources.StringTable.GetString0() , FileAttributes.Normal , null , null , 0 , Resources.StringTable.GetString0() );
      // The caller's ids are used only when the list is non-empty, the parent's Created lacks bit
      // 4 and the node's Kind shares no bit with kindMask. Otherwise the node copies the parent's
      // ids, but only if the parent has Flag4294967296 in Created. In both cases a new list is
      // made, so no two nodes share one list.
      if ( ( linkedIds.Count != 0 ) && ( ( ( (TreeItem)parent.Tag ).Created & 4 ) == 0 ) && ( ( ( (TreeItem)node.Tag ).Kind & kindMask ) == 0 ) )
      {
        ( (TreeItem)node.Tag ).Context.LinkedIds = new List<ulong>( linkedIds );
        ( (TreeItem)node.Tag ).Context.DirtyFlags |= Flag524288;
      }
      else if ( ( ( (TreeItem)parent.Tag ).Created & Flag4294967296 ) > 0 )
        ( (TreeItem)node.Tag ).Context.LinkedIds = new List<ulong>( ( (TreeItem)parent.Tag ).Context.LinkedIds );
      ( (TreeItem)node.Tag ).Total |= ExpandFlag | addFlags;
      ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
      // The color is applied after the marker bit has been set in Created, and the state is
      // refreshed last.
      ApplyNodeColor( node , false , false );
      RefreshNodeState( node , true , false , true , 0 );
      return node;
    }
    /// <summary>
    /// Copies original and, recursively, its descendants under target and returns the copy. When
    /// source is this helper, CreateNodeData builds the item data. From another helper, the
    /// TreeItem copy constructor is used and one Total bit is cleared. In both cases the bits in
    /// clearMask are then removed from Created.
    /// </summary>
    public TreeNode CloneNodeInto( NodeHelper source , TreeNode target , Int32 index , Int64 clearMask , Int64 addFlags , TreeNode original , TreeNode anchor , Boolean keepExpanded , Boolean asCopy , Boolean after , Dictionary<String , List<ulong>> filters , List<ulong> linkedIds , Int32 kindMask )
    {
      TreeNode clone = new TreeNode( original.Text );
      ChangeCount |= 1;
      if ( source == this )
        clone.Tag = CreateNodeData( clone , (TreeItem)original.Tag );
      else
      {
        clone.Tag = new TreeItem( clone , (TreeItem)original.Tag );
        ( (TreeItem)clone.Tag ).Total &= ~1152921504606846976L;
      }
      ( (TreeItem)clone.Tag ).Created &= ~clearMask;
      // Worked out before the clone is inserted. It later picks Flag262144 for a copy that lands
      // under the same visible parent as the original.
      Boolean sameParent = target == GetVisibleParent( original );
      if ( index == -1 )
        AddChildNode( target , clone );
      else
      {
        // When moving (asCopy false) a node of the anchor's Kind that still sits under target,
        // index is shifted for the slot the original will leave. With after true, Index 2 and
        // index 5 keeps 5, while Index 5 and index 3 gives 2. With after false, Index 2 and index
        // 5 gives 6, while Index 5 and index 3 keeps 3. An index of 0 becomes -1 when after is
        // true and stays 0 otherwise. The result is then passed to InsertChildNode.
        if ( index != 0 )
        {
          if ( ( anchor != null ) && ( ( (TreeItem)anchor.Tag ).Kind == ( (TreeItem)original.Tag ).Kind ) && ( !asCopy ) )
          {
            if ( ( (TreeItem)original.Tag ).Kind == 1 ? target.Nodes.Contains( original ) : ( (TreeItem)target.Tag ).Node.Nodes.Contains( original ) )
            {
              if ( after )
                index += ( original.Index + 1 ) < index ? 0 : -1;
              else
                index += ( original.Index - 1 ) < index ? 1 : 0;
            }
          }
        }
        else
          index = after ? -1 : 0;
        InsertChildNode( target , index , clone );
      }
      ( (TreeItem)original.Tag ).PrevNode = clone;
      // After insertion, the original's PrevNode points at the clone. The clone then takes the
      // original's icons instead of working out new ones.
      clone.ImageIndex = original.ImageIndex;
      clone.SelectedImageIndex = original.SelectedImageIndex;
      ( (TreeItem)clone.Tag ).Created |= 4611686018427387904L;
      ApplyNodeColor( clone , false , false );
      // Linked ids are applied under the same three tests as in InsertNode. They are framed by
      // before records (target, then clone) and after records in reverse order, so the undo entry
      // holds both states. AttachFilterItems then runs with filters.
      if ( ( linkedIds.Count != 0 ) && ( ( ( (TreeItem)target.Tag ).Created & 4 ) == 0 ) && ( ( ( (TreeItem)clone.Tag ).Kind & kindMask ) == 0 ) )
      {
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , true , target );
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , true , clone );
        ( (TreeItem)clone.Tag ).Context.LinkedIds = new List<ulong>( linkedIds );
        ( (TreeItem)clone.Tag ).Context.DirtyFlags |= Flag524288;
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , false , clone );
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , false , target );
        AttachFilterItems( clone , filters );
      }
      else if ( ( ( (TreeItem)target.Tag ).Created & Flag4294967296 ) > 0 && ( ( (TreeItem)clone.Tag ).Created & Flag4294967296 ) == 0 )
      {
        // Reached only when target has Flag4294967296 in Created and the clone does not. The clone
        // then copies target's ids under the same paired undo records.
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , true , target );
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , true , clone );
        ( (TreeItem)clone.Tag ).Context.LinkedIds = new List<ulong>( ( (TreeItem)target.Tag ).Context.LinkedIds );
        ( (TreeItem)clone.Tag ).Context.DirtyFlags |= Flag524288;
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , false , clone );
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , false , target );
        AttachFilterItems( clone , filters );
      }
      // For a Kind with bit 2 set, Total gets Flag262144 when sameParent, else Flag16 for a copy,
      // else Flag33554432, plus addFlags. Other kinds use ExpandFlag instead of Flag16.
      if ( ( ( (TreeItem)clone.Tag ).Kind & 2 ) > 0 )
      {
        ( (TreeItem)clone.Tag ).Total |= ( sameParent ? Flag262144 : ( asCopy ? Flag16 : Flag33554432 ) ) | addFlags;
        // Bits 1 and 2 of Created are cleared on the clone whenever its new visible parent lacks
        // them. That way the clone keeps neither bit unless its parent has it.
        if ( ( ( (TreeItem)GetVisibleParent( clone ).Tag ).Created & 1 ) == 0 )
          ( (TreeItem)clone.Tag ).Created &= unchecked( (Int64)~1UL );
        if ( ( ( (TreeItem)GetVisibleParent( clone ).Tag ).Created & 2 ) == 0 )
          ( (TreeItem)clone.Tag ).Created &= unchecked( (Int64)~2UL );
      }
      else
      {
        ( (TreeItem)clone.Tag ).Total |= ( sameParent ? Flag262144 : ( asCopy ? ExpandFlag : Flag33554432 ) ) | addFlags;
        // An Owner that differs from GetString0() and has file kind 3 is added to OwnerIconKeys
        // when its icon index is nonzero and it is not listed yet. Its file name from
        // Path.GetFileName is added to DisplayNames when missing. These checks make sure no key is
        // added twice.
        if ( ( (TreeItem)clone.Tag ).Owner != Resources.StringTable.GetString0() && fenbeTix.fenbeTix.IconLookup.GetFileKind( ( (TreeItem)clone.Tag ).Owner ) == 3 )
        {
          if ( fenbeTix.fenbeTix.IconLookup.GetIconIndex( ( (TreeItem)clone.Tag ).Owner ) != 0 && !fenbeTix.fenbeTix.OwnerIconKeys.Contains( ( (TreeItem)clone.Tag ).Owner ) )
            fenbeTix.fenbeTix.OwnerIconKeys.Add( ( (TreeItem)clone.Tag ).Owner );
          if ( !DisplayNames.ContainsKey( ( (TreeItem)clone.Tag ).Owner ) )
            DisplayNames.Add( ( (TreeItem)clone.Tag ).Owner , Path.GetFileName( ( (TreeItem)clone.Tag ).Owner ) );
        }
      }
      // Bit 134217728 of Created is passed as RefreshNodeState's second argument. Only when that
      // call returns true is the marker set again, the color applied and the node expanded.
      if ( HasFlag( clone , 3L , false ) || ( ( ( (TreeItem)clone.Tag ).Created & 4 ) > 0 ) )
      {
        if ( RefreshNodeState( clone , ( ( (TreeItem)clone.Tag ).Created & 134217728 ) > 0 , true , false , 0 ) )
        {
          ( (TreeItem)clone.Tag ).Created |= 4611686018427387904L;
          ApplyNodeColor( clone , false , false );
          ExpandNode( clone );
        }
      }
      // Children are copied unless the original's Created has bit 2. The item's Node children come
      // first, then the tree node's own children. Each one is appended at -1 with anchor null and
      // after false, so the index shift above never applies below the top. The recursion goes as
      // deep as the subtree.
      if ( ( ( (TreeItem)original.Tag ).Created & 2 ) == 0 )
      {
        foreach ( TreeNode child in ( (TreeItem)original.Tag ).Node.Nodes )
          CloneNodeInto( source , clone , -1 , clearMask , addFlags , child , null , keepExpanded , asCopy , false , filters , linkedIds , kindMask );
        foreach ( TreeNode child in original.Nodes )
          CloneNodeInto( source , clone , -1 , clearMask , addFlags , child , null , keepExpanded , asCopy , false , filters , linkedIds , kindMask );
      }
      // The node is expanded last, after every child has been added.
      if ( keepExpanded && original.IsExpanded )
        clone.Expand();
      return clone;
    }
    /// <summary>
    /// Creates a file-type node under parent, or a detached node when parent is null. Its item data
    /// depends on which mode bit is set. The linked-id and undo handling matches CloneNodeInto, but
    /// AttachFilterItems is not called. RefreshNodeState runs on each node it returns.
    /// </summary>
    public TreeNode AddFileNode( TreeNode parent , Int32 index , Int32 nodeType , Int64 nodeFlags , Int64 addFlags , String text , String path , Int32 state , Int64 mode , Boolean copyHashes , List<ulong> hashes , List<ulong> contextIds , DateTime modified , FileAttributes attributes , Int32 rank , String label , List<ulong> linkedIds , Int32 kindMask )
    {
      TreeNode node;
      if ( parent != null )
      {
        // 2097154 is 2097152 + 2, so either bit gives the node path as its key. Nodes.Find(path)
        // can then locate it, and SyncChildren relies on that.
        if ( ( mode & 2097154L ) > 0 )
        {
          if ( index == -1 )
            node = parent.Nodes.Add( path , text );
          else
            node = parent.Nodes.Insert( index , path , text );
        }
        else
        {
          if ( index == -1 )
            node = parent.Nodes.Add( text );
          else
            node = parent.Nodes.Insert( index , text );
        }
      }
      else
        node = new TreeNode( text );
      // With mode bit 4, the item gets GetString0() in place of a path, and contextIds is assigned
      // as is. The node then shares the caller's list instead of a copy.
      if ( ( mode & 4 ) > 0 )
      {
        TreeItem item = CreateNodeData( node , nodeType , nodeFlags , 1 , state , mode , fenbeTix.fenbeTix.ExtensionRegistry.InheritViewSettings ? ( (ViewSettings)( (TreeItem)parent.Tag ).Payload ).Copy() : new ViewSettings() , 0L , Resources.StringTable.GetString0() , modified.ToBinary() , 0L , Resources.StringTable.GetString0() , attributes , null , null , rank , label );
        node.Tag = item;
        item.Context.LinkedIds = contextIds;
      }
      else if ( ( mode & 1 ) > 0 )
        node.Tag = CreateNodeData( node , nodeType , nodeFlags , 1 , state , mode , fenbeTix.fenbeTix.ExtensionRegistry.InheritViewSettings ? ( (ViewSettings)( (TreeItem)parent.Tag ).Payload ).Copy() : new ViewSettings() , 0L , path , modified.ToBinary() , 0L , GetArchiveName( path ) , attributes , null , null , rank , label );
      else if ( ( mode & 2 ) > 0 )
        node.Tag = CreateNodeData( node , nodeType , nodeFlags , 1 , state , mode , fenbeTix.fenbeTix.ExtensionRegistry.InheritViewSettings ? ( (ViewSettings)( (TreeItem)parent.Tag ).Payload ).Copy() : new ViewSettings() , 0L , path , modified.ToBinary() , 0L , GetArchiveName( path ) , attributes , null , null , rank , label );
      else
        node.Tag = CreateNodeData( node , nodeType , nodeFlags , 1 , state , mode , fenbeTix.fenbeTix.ExtensionRegistry.InheritViewSettings ? ( (ViewSettings)( (TreeItem)parent.Tag ).Payload ).Copy() : new ViewSettings() , 0L , path , modified.ToBinary() , 0L , GetArchiveName( path ) , attributes , null , null , rank , label );
      // Needs a non-null parent. The tests and paired before/after undo records are the same as in
      // CloneNodeInto.
      if ( ( parent != null ) && ( linkedIds.Count != 0 ) && ( ( ( (TreeItem)parent.Tag ).Created & 4 ) == 0 ) && ( ( ( (TreeItem)node.Tag ).Kind & kindMask ) == 0 ) )
      {
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , true , parent );
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , true , node );
        ( (TreeItem)node.Tag ).Context.LinkedIds = new List<ulong>( linkedIds );
        ( (TreeItem)node.Tag ).Context.DirtyFlags |= Flag524288;
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , false , node );
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , false , parent );
      }
      else if ( ( parent != null ) && ( ( ( (TreeItem)parent.Tag ).Created & Flag4294967296 ) > 0 ) )
      {
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , true , parent );
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , true , node );
        ( (TreeItem)node.Tag ).Context.LinkedIds = new List<ulong>( ( (TreeItem)parent.Tag ).Context.LinkedIds );
        ( (TreeItem)node.Tag ).Context.DirtyFlags |= Flag524288;
        ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , false , node );
        ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , false , parent );
      }
      // The node is marked as new only when the parent's Created lacks bit 2. AddItemNode tests
      // bits 2 and 4 together instead.
      if ( ( parent != null ) && ( ( ( (TreeItem)parent.Tag ).Created & 2 ) == 0 ) )
      {
        ChangeCount |= 1;
        ( (TreeItem)node.Tag ).Total |= ExpandFlag | addFlags;
        ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
        ApplyNodeColor( node , false , false );
      }
      // Hashes are copied only when mode has bit 1 or 2 and copyHashes is true. The
      // non-short-circuit & still evaluates both sides.
      if ( ( ( mode & 3 ) > 0 ) & copyHashes )
        ( (TreeItem)node.Tag ).Hashes = new List<ulong>( hashes );
      RefreshNodeState( node , true , false , true , 0 );
      return node;
    }
    /// <summary>
    /// Creates a node named by the last segment of path. Unlike AddFileNode, CreateNodeData gets
    /// parent and a null view settings. The icon comes from the path when state is 1, or the
    /// default index otherwise. Linked ids are set before the node is inserted. Marking uses Flag16
    /// after insertion, and displayText replaces the text last.
    /// </summary>
    public TreeNode AddFolderNode( TreeNode parent , Int32 index , Int32 nodeType , Int64 nodeFlags , Int64 addFlags , String path , Int32 state , Int64 mode , DateTime modified , Int64 size , FileAttributes attributes , Int32 rank , String displayText , String label , Dictionary<String , List<ulong>> filters , List<ulong> linkedIds , Int32 kindMask )
    {
      TreeNode node = new TreeNode( fenbeTix.fenbeTix.GetLastSegment( path ) )
      {
        Tag = CreateNodeData( parent , nodeType , nodeFlags , 2 , state , mode , null , 0L , path , modified.ToBinary() , size , GetArchiveName( path ) , attributes , null , null , rank , label )
      };
      if ( state == 1 )
        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIconIndex( path );
      else
        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.DefaultImageIndex;
      // Linked ids are handled only when the new item's Created lacks bit 2 and parent is
      // non-null. The same test guards the marking step below.
      if ( ( ( (TreeItem)node.Tag ).Created & 2 ) == 0 & ( parent != null ) )
      {
        if ( ( linkedIds.Count != 0 ) && ( ( ( (TreeItem)parent.Tag ).Created & 4 ) == 0 ) && ( ( ( (TreeItem)node.Tag ).Kind & kindMask ) == 0 ) )
        {
          ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , true , parent );
          ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , true , node );
          ( (TreeItem)node.Tag ).Context.LinkedIds = new List<ulong>( linkedIds );
          ( (TreeItem)node.Tag ).Context.DirtyFlags |= Flag524288;
          ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , false , node );
          ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , false , parent );
          AttachFilterItems( node , filters );
        }
        else if ( ( ( (TreeItem)parent.Tag ).Created & Flag4294967296 ) > 0 )
        {
          ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , true , parent );
          ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , true , node );
          ( (TreeItem)node.Tag ).Context.LinkedIds = new List<ulong>( ( (TreeItem)parent.Tag ).Context.LinkedIds );
          ( (TreeItem)node.Tag ).Context.DirtyFlags |= Flag524288;
          ActiveEntry.AddNode( Resources.StringTable.GetString6107() , ChangeCount , false , node );
          ActiveEntry.AddNode( Resources.StringTable.GetLinkActionLabel() , ChangeCount , false , parent );
          AttachFilterItems( node , filters );
        }
      }
      if ( parent != null )
      {
        if ( index == -1 )
          AddChildNode( parent , node );
        else
          InsertChildNode( parent , index , node );
      }
      if ( ( ( (TreeItem)node.Tag ).Created & 2 ) == 0 & ( parent != null ) )
      {
        ChangeCount |= 1;
        ( (TreeItem)node.Tag ).Total |= Flag16 | addFlags;
        ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
        ApplyNodeColor( node , false , false );
      }
      // The text is replaced only when displayText differs from GetString0(). Otherwise the name
      // taken from path is kept.
      if ( displayText != Resources.StringTable.GetString0() )
        node.Text = displayText;
      return node;
    }
    /// <summary>
    /// Builds an item node the way AddFileNode does, but with no linked-id handling. Mode bit 4
    /// keeps payload and a zero modified time. Bit 1 keeps payload and reads attributes from the
    /// file at path. Bit 2 reads the same attributes with a null payload. Any other mode uses
    /// Normal attributes. Every branch except bit 4 reads the time from entry.
    /// </summary>
    public TreeNode AddItemNode( TreeNode parent , ArchiveEntry entry , Int32 index , Int32 nodeType , Int32 addFlags , String text , String path , Int32 mode , Boolean copyHashes , Object payload , List<ulong> hashes , Int32 rank , String label )
    {
      TreeNode node;
      if ( parent != null )
      {
        if ( ( mode & 2 ) > 0 )
        {
          if ( index == -1 )
            node = parent.Nodes.Add( path , text );
          else
            node = parent.Nodes.Insert( index , path , text );
        }
        else
        {
          if ( index == -1 )
            node = parent.Nodes.Add( text );
          else
            node = parent.Nodes.Insert( index , text );
        }
      }
      else
        node = new TreeNode( text );
      if ( ( mode & 4 ) > 0 )
        node.Tag = CreateNodeData( node , nodeType , 0L , 1 , 0 , mode , payload , 0L , path , 0L , 0L , GetArchiveName( path ) , FileAttributes.Normal , null , null , rank , label );
      else if ( ( mode & 1 ) > 0 )
        node.Tag = CreateNodeData( node , nodeType , 0L , 1 , 0 , mode , payload , 0L , path , entry.GetModified().ToBinary() , 0L , GetArchiveName( path ) , new FileInfo( path ).Attributes , null , null , rank , label );
      else if ( ( mode & 2 ) > 0 )
        node.Tag = CreateNodeData( node , nodeType , 0L , 1 , 0 , mode , null , 0L , path , entry.GetModified().ToBinary() , 0L , GetArchiveName( path ) , new FileInfo( path ).Attributes , null , null , rank , label );
      else
        node.Tag = CreateNodeData( node , nodeType , 0L , 1 , 0 , mode , null , 0L , path , entry.GetModified().ToBinary() , 0L , GetArchiveName( path ) , FileAttributes.Normal , null , null , rank , label );
      // Marking as new needs a parent whose Created has neither bit 2 nor bit 4.
      if ( ( parent != null ) && ( ( ( (TreeItem)parent.Tag ).Created & 6 ) == 0 ) )
      {
        ChangeCount |= 1;
        ( (TreeItem)node.Tag ).Total |= ExpandFlag | addFlags;
        ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
        ApplyNodeColor( node , false , false );
      }
      if ( ( ( mode & 3 ) > 0 ) & copyHashes )
        ( (TreeItem)node.Tag ).Hashes = new List<ulong>( hashes );
      RefreshNodeState( node , true , false , true , 0 );
      return node;
    }
    /// <summary>
    /// With state 1, the node takes modified time, size and attributes from entry and an icon from
    /// path. Any other state ignores entry and uses the current time, zero size, Normal attributes
    /// and the default icon. After insertion, the node is marked with Flag16 when its Created lacks
    /// bit 2.
    /// </summary>
    public TreeNode AddEntryNode( TreeNode parent , ArchiveEntry entry , Int32 index , Int32 nodeType , Int32 addFlags , String path , Int32 state , Int32 mode , Int32 rank , String label )
    {
      TreeNode node = new TreeNode( fenbeTix.fenbeTix.GetLastSegment( path ) );
      if ( state == 1 )
      {
        node.Tag = CreateNodeData( parent , nodeType , 0L , 2 , state , mode , null , 0L , path , entry.GetModified().ToBinary() , entry.GetSize() , GetArchiveName( path ) , entry.GetAttributes() , null , null , rank , label );
        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.IconLookup.GetIconIndex( path );
      }
      else
      {
        node.Tag = CreateNodeData( parent , nodeType , 0L , 2 , state , mode , null , 0L , path , DateTime.Now.ToBinary() , 0L , GetArchiveName( path ) , FileAttributes.Normal , null , null , rank , label );
        node.ImageIndex = node.SelectedImageIndex = fenbeTix.fenbeTix.DefaultImageIndex;
      }
      if ( parent != null )
      {
        if ( index == -1 )
          AddChildNode( parent , node );
        else
          InsertChildNode( parent , index , node );
      }
      if ( ( ( (TreeItem)node.Tag ).Created & 2 ) == 0 & ( parent != null ) )
      {
        ChangeCount |= 1;
        ( (TreeItem)node.Tag ).Total |= Flag16 | addFlags;
        ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
        ApplyNodeColor( node , false , false );
      }
      return node;
    }
    /// <summary>
    /// If ConfirmDelete agrees, the node is removed and the change is counted. The current node is
    /// then taken from TreeView.SelectedNode, which must be set and hold a TreeItem. The argument
    /// is returned even if it was removed.
    /// </summary>
    public TreeNode SelectNode( TreeNode node )
    {
      if ( ConfirmDelete( node , true ) )
      {
        RemoveNode( node );
        ChangeCount |= 1;
      }
      // For Kind 2 the current folder is the node's visible parent. Any other Kind is its own
      // folder.
      if ( ( (TreeItem)( fenbeTix.fenbeTix.UiStyle.CurrentNode = TreeView.SelectedNode ).Tag ).Kind == 2 )
        fenbeTix.fenbeTix.CurrentFolder = GetVisibleParent( fenbeTix.fenbeTix.UiStyle.CurrentNode );
      else
        fenbeTix.fenbeTix.CurrentFolder = fenbeTix.fenbeTix.UiStyle.CurrentNode;
      return node;
    }
    /// <summary>
    /// For each link, walks the whole tree from its first root. In each node holding OldId, that id
    /// is removed once, since List.Remove drops only the first match, and NewId is added if absent.
    /// Each change sits between GetString6108 undo records. DirtyFlags is set only when NewId is
    /// added. For example, ids [5,7] with link 5 to 7 become [7] without a dirty flag.
    /// </summary>
    public void ApplyRenames( List<NodeLink> links )
    {
      var previousCursor = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      foreach ( var link in links )
      {
        var current = TreeView.Nodes[ 0 ];
        TreeNode next;
        do
        {
          if ( ( (TreeItem)current.Tag ).Context.LinkedIds.Contains( link.OldId ) )
          {
            ActiveEntry.AddNode( Resources.StringTable.GetString6108() , ChangeCount , true , current );
            ( (TreeItem)current.Tag ).Context.LinkedIds.Remove( link.OldId );
            if ( !( (TreeItem)current.Tag ).Context.LinkedIds.Contains( link.NewId ) )
            {
              ( (TreeItem)current.Tag ).Context.LinkedIds.Add( link.NewId );
              ( (TreeItem)current.Tag ).Context.DirtyFlags |= Flag524288;
            }
            ActiveEntry.AddNode( Resources.StringTable.GetString6108() , ChangeCount , false , current );
          }
          // Each step searches from the first root. The loop ends when FindAdjacentNode returns
          // null, so the tree must have at least one root.
          next = FindAdjacentNode( TreeView.Nodes[ 0 ] , true , true , true , false , true , current );
          current = next;
        } while ( next != null );
      }
      Cursor.Current = previousCursor;
    }
    /// <summary>
    /// Shows the node's properties in a modal dialog. Only on OK does it open a new ActionContext
    /// and record the before state. It then stores the dialog's result, sets BoldFlag, stamps
    /// Modified when Order is 2 and records the after state. Finally it pushes history and reveals
    /// the node. The dialog is disposed either way.
    /// </summary>
    public void ShowProperties( TreeNode node )
    {
      var dialog = new PropertiesDialog( false , Resources.StringTable.GetString6109() + node.Text , ( (TreeItem)node.Tag ).Context.Properties ) { ShowInTaskbar = fenbeTix.fenbeTix.DialogsInTaskbar };
      dialog.ShowDialog();
      if ( dialog.DialogResult == DialogResult.OK )
      {
        ActiveEntry = new ActionContext( Resources.StringTable.GetString6110() , ChangeCount , fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0 , node );
        ActiveEntry.AddNode( Resources.StringTable.GetString6110() , ChangeCount , true , node );
        ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
        ( (TreeItem)node.Tag ).Context.Properties = dialog.Result;
        ( (TreeItem)node.Tag ).Context.DirtyFlags |= BoldFlag;
        if ( ( (TreeItem)node.Tag ).Order == 2 )
          ( (TreeItem)node.Tag ).Modified = DateTime.Now.ToBinary();
        ApplyNodeColor( node , false , false );
        ChangeCount |= 1;
        ActiveEntry.AddNode( Resources.StringTable.GetString6110() , ChangeCount , false , node );
        PushHistory( ActiveEntry.BeginRange( ChangeCount , false ) );
        RevealNode( node , true );
      }
      dialog.Dispose();
    }
    /// <summary>
    /// Called twice per edit: first with begin true to record the node's before state, then with
    /// begin false. The second call marks the node, ORs flags into DirtyFlags and records the after
    /// state. Both calls need the same label, node and newAction. A new ActionContext is opened at
    /// begin and history is pushed at end only when newAction is true.
    /// </summary>
    public void SaveNodeState( Boolean begin , Boolean newAction , String label , Int64 flags , TreeNode node )
    {
      if ( begin )
      {
        if ( newAction )
          ActiveEntry = new ActionContext( label , ChangeCount , fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0 , node );
        ActiveEntry.AddNode( label , ChangeCount , true , node );
      }
      else
      {
        ( (TreeItem)node.Tag ).Created |= 4611686018427387904L;
        ( (TreeItem)node.Tag ).Context.DirtyFlags |= flags;
        ApplyNodeColor( node , false , false );
        ChangeCount |= 1;
        ActiveEntry.AddNode( label , ChangeCount , false , node );
        if ( newAction )
          PushHistory( ActiveEntry.BeginRange( ChangeCount , false ) );
      }
    }
    /// <summary>
    /// Same begin/end pairing as SaveNodeState, but it records the three catalog lists rather than
    /// a node. The mask is read again at the end, so PrimaryEntries has both a before and an after
    /// record only if the mask is set at both times.
    /// </summary>
    public void SaveTreeState( Boolean begin , Boolean newAction , String label )
    {
      if ( begin )
      {
        if ( newAction )
          ActiveEntry = new ActionContext( label , ChangeCount , fenbeTix.fenbeTix.ExtensionRegistry.UndoLevels != 0 , null );
        if ( ( SavedFlags & ArchiveScanMask ) != 0 )
          ActiveEntry.AddObject( label , ChangeCount , true , PrimaryEntries );
        ActiveEntry.AddObject( label , ChangeCount , true , SecondaryItems );
        ActiveEntry.AddObject( label , ChangeCount , true , Entries );
      }
      else
      {
        ChangeCount |= 1;
        if ( ( SavedFlags & ArchiveScanMask ) != 0 )
          ActiveEntry.AddObject( label , ChangeCount , false , PrimaryEntries );
        ActiveEntry.AddObject( label , ChangeCount , false , SecondaryItems );
        ActiveEntry.AddObject( label , ChangeCount , false , Entries );
        if ( newAction )
          PushHistory( ActiveEntry.BeginRange( ChangeCount , false ) );
      }
    }
    /// <summary>
    /// Colors root, then with recursive true colors each node FindAdjacentNode yields within root
    /// until it returns null. With recursive false, only root is colored.
    /// </summary>
    public void RefreshSubtree( TreeNode root , Boolean force , Boolean recursive )
    {
      TreeNode current = root , next;
      do
      {
        ApplyNodeColor( current , force , false );
        next = FindAdjacentNode( root , true , true , true , false , true , current );
        current = next;
      } while ( ( next != null ) & recursive );
    }
    /// <summary>
    /// A null root returns at once. Each node visited is colored and refreshed. SyncChildren runs
    /// only when both bits 2 and 4 are set in Created (mask 6 equals 6).
    /// </summary>
    public void RefreshNodes( TreeNode root , Boolean force , Boolean recursive )
    {
      if ( root == null )
        return;
      TreeNode current = root , next;
      do
      {
        ApplyNodeColor( current , force , false );
        RefreshNodeState( current , true , false , true , 0 );
        if ( ( ( (TreeItem)current.Tag ).Created & 6 ) == 6 )
          SyncChildren( current );
        next = FindAdjacentNode( root , true , true , true , false , true , current );
        current = next;
      } while ( ( next != null ) & recursive );
    }
    /// <summary>
    /// Unlike RefreshNodes, this has no null check and touches only nodes with bits 2 and 4 both
    /// set. It syncs their children before refreshing their state.
    /// </summary>
    public void RefreshVisibleNodes( TreeNode root , Boolean recursive )
    {
      TreeNode current = root , next;
      do
      {
        if ( ( ( (TreeItem)current.Tag ).Created & 6 ) == 6 )
        {
          SyncChildren( current );
          RefreshNodeState( current , true , false , true , 0 );
        }
        next = FindAdjacentNode( root , true , true , true , false , true , current );
        current = next;
      } while ( ( next != null ) & recursive );
    }
    /// <summary>
    /// Matches a node's children against the catalog through its first linked id. Every child
    /// starts out as stale. The entry is looked up in the primary list, then the secondary one.
    /// Children are matched against the entries under that entry's path, taken from the primary
    /// list or, if it has none, the secondary. Matched children are kept and synced recursively,
    /// missing ones are added, and all others are removed. With no linked ids or no entry found,
    /// all children are removed.
    /// </summary>
    public void SyncChildren( TreeNode node )
    {
      if ( node.Nodes.Count != 0 )
      {
        var stale = new List<TreeNode>();
        foreach ( TreeNode child in node.Nodes )
          stale.Add( child );
        if ( ( (TreeItem)node.Tag ).Context.LinkedIds.Count != 0 )
        {
          ulong id = ( (TreeItem)node.Tag ).Context.LinkedIds[ 0 ];
          ClassDataControl.NodeEntry entry;
          if ( ( entry = ClassDataControl.FindEntryById( id , fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries ) ) != null || ( entry = ClassDataControl.FindEntryById( id , fenbeTix.fenbeTix.ItemCatalog.SecondaryItems ) ) != null )
          {
            List<ClassDataControl.NodeEntry> matches;
            if ( ( matches = ClassDataControl.FilterEntriesByPath( entry.Path , fenbeTix.fenbeTix.ItemCatalog.PrimaryEntries ) ).Count != 0 || ( matches = ClassDataControl.FilterEntriesByPath( entry.Path , fenbeTix.fenbeTix.ItemCatalog.SecondaryItems ) ).Count != 0 )
            {
              foreach ( ClassDataControl.NodeEntry match in matches )
              {
                // Find with false searches direct children only, by key. Only the first hit is
                // used.
                TreeNode[] found = node.Nodes.Find( match.Path , false );
                if ( found.Length != 0 )
                {
                  stale.Remove( found[ 0 ] );
                  SyncChildren( found[ 0 ] );
                  fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor( found[ 0 ] , false , false );
                }
                else
                {
                  // 2717908998 ends in binary 110, so bit 2 makes path the key and bit 4 stores
                  // the match id as the single context id. Hashes are not copied, since copyHashes
                  // is false.
                  TreeNode added = fenbeTix.fenbeTix.ItemCatalog.AddFileNode( node , -1 , fenbeTix.fenbeTix.BatchNumber , 0L , 0L , ClassDataControl.LeafName( match.Path ) , match.Path , 0 , 2717908998L , false , new List<ulong>() , new List<ulong>() { match.Tag.Id } , DateTime.Now , FileAttributes.Normal , 0 , Resources.StringTable.GetString0() , new List<ulong>() , 0 );
                  fenbeTix.fenbeTix.ItemCatalog.ApplyNodeColor( added , false , false );
                }
              }
            }
          }
        }
        // Stale children are removed only after the matching loop has finished with the
        // collection.
        foreach ( var child in stale )
          child.Remove();
      }
    }
    /// <summary>
    /// A Kind 2 node is swapped for its visible parent and revealed only when force is true. Other
    /// kinds are always revealed. The possibly swapped node is returned, and null passes through.
    /// </summary>
    public TreeNode RevealNode( TreeNode node , Boolean force )
    {
      if ( node != null )
      {
        if ( ( (TreeItem)node.Tag ).Kind == 2 )
          node = GetVisibleParent( node );
        else
          force = true;
        if ( force )
          fenbeTix.fenbeTix.TreeController.Reveal( node );
      }
      return node;
    }
  }
}
