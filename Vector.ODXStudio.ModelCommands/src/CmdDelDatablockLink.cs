/*
 * Deletes datablock links from a link collection as an undoable command that puts each link back
 * at the position it held. Execute first calls CreateIndexSortedList, which records each link's
 * current index in mIndexSortedList, keyed by that index. Only if every list entry is found does
 * Execute remove the links. Undo reads that same sorted list and reinserts the links in ascending
 * index order, so it relies on a prior successful Execute having filled it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public  class CmdDelDatablockLink : Command
  {
    private readonly List<VOdxElement> mDatablockLinkList;
    private readonly VDatablockLinkCollection mDatablockLinkCollection;

    /// <summary>
    /// Maps each link's index in the collection before removal to the link, with keys kept sorted
    /// ascending. It is filled by Execute and read by Undo.
    /// </summary>
    private SortedList mIndexSortedList;

    public CmdDelDatablockLink( VDatablockLinkCollection iDatablockLinkCollection, VDatablockLink iDatablockLink, ModelCategory iImpacts )
      : base( iDatablockLinkCollection, iImpacts )
    {
      this.mDatablockLinkCollection = iDatablockLinkCollection;
      this.mDatablockLinkList = new List<VOdxElement>();
      this.mDatablockLinkList.Add( iDatablockLink );
      this.InitializeComment();
    }

    public CmdDelDatablockLink( VDatablockLinkCollection iDatablockLinkCollection, List<VOdxElement> iDatablockLinkList, ModelCategory iImpacts )
      : base( iDatablockLinkCollection, iImpacts )
    {
      this.mDatablockLinkCollection = iDatablockLinkCollection;
      this.mDatablockLinkList = iDatablockLinkList;
      this.InitializeComment();
    }

    /// <summary>
    /// Returns true only when every list entry is a VDatablockLink found in the collection. For
    /// example, three entries with one not found yield a two-entry sorted list, the counts differ,
    /// it returns false, and Execute removes nothing. An empty list also returns false.
    /// </summary>
    private bool CreateIndexSortedList()
    {
      //+++ Checks +++
      if( this.mDatablockLinkCollection == null )
      {
        return false;
      }
      if( this.mDatablockLinkList == null )
      {
        return false;
      }
      if( this.mDatablockLinkList.Count == 0 )
      {
        return false;
      }
      //--- Checks ---

      this.mIndexSortedList = new SortedList();

      for( int i = 0; i < this.mDatablockLinkList.Count; i++ )
      {
        VDatablockLink datablockLink = this.mDatablockLinkList[ i ] as VDatablockLink;
        if( datablockLink != null )
        {
          int index = this.mDatablockLinkCollection.IndexOf( datablockLink );
          if( index > -1 )
          {
            // SortedList.Add throws ArgumentException on a repeated key, which happens if the same
            // link appears twice in the list and so gives the same index twice.
            this.mIndexSortedList.Add( index, datablockLink );
          }
        }
      }

      if( this.mIndexSortedList.Count != this.mDatablockLinkList.Count )
      {
        return false;
      }

      return true;
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDatablockLinkCollection == null )
      {
        return false;
      }
      if( this.mDatablockLinkList == null )
      {
        return false;
      }
      //+++ correct collections +++
      if( !this.CreateIndexSortedList() )
      {
        // Returning here leaves the collection unchanged whenever the index snapshot is
        // incomplete.
        return false;
      }
      //--- correct collections ---
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mIndexSortedList.Count; i++ )
      {
        // Removal is by reference, so going through the links in index order does not change which
        // links are removed. The stored keys keep their indexes from before any removal.
        VDatablockLink datablockLink = this.mIndexSortedList.GetByIndex( i ) as VDatablockLink;
        if( datablockLink != null )
        {
          this.mDatablockLinkCollection.Remove( datablockLink );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDatablockLinkCollection == null )
      {
        return false;
      }
      if( this.mDatablockLinkList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = 0; i < this.mIndexSortedList.Count; i++ )
      {
        VDatablockLink datablockLink = this.mIndexSortedList.GetByIndex( i ) as VDatablockLink;
        if( datablockLink != null )
        {
          Int32 index;
          // The keys are boxed int indexes, so converting through ToString and TryParse gives back
          // the stored index.
          if( !Int32.TryParse( this.mIndexSortedList.GetKey( i ).ToString(), out index ) )
          {
            return false;
          }
          if( index < 0 )
          {
            return false;
          }
          // Example: links B and D at indexes 1 and 3 of A,B,C,D,E leave A,C,E after Execute.
          // Inserting B at 1 gives A,B,C,E, then inserting D at 3 gives A,B,C,D,E. Ascending order
          // makes each later index valid again. An index beyond Count() falls back to Add.
          if( index > this.mDatablockLinkCollection.Count() )
          {
            this.mDatablockLinkCollection.Add( datablockLink );
          }
          else
          {
            this.mDatablockLinkCollection.Insert( index, datablockLink );
          }
        }
      }
      //--- undo ---
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Delete";
    }

    public override void InitializeComment()
    {
      if( this.mDatablockLinkList != null )
      {
        if( this.mDatablockLinkList.Count > 0 )
        {
          if( this.mDatablockLinkList.Count == 1 )
          {
            // The comment gives only a count of all list entries, such as "2 Referenced
            // Datablocks", with no names.
            this.Comment = "" + this.mDatablockLinkList.Count + " Referenced Datablock";
          }
          else
          {
            this.Comment = "" + this.mDatablockLinkList.Count + " Referenced Datablocks";
          }
        }
      }
    }

  }
}
