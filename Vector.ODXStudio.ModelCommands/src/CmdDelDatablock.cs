/*
 * Removes datablocks from a datablock collection as an undoable delete command. Either a single
 * datablock or a caller-supplied list is accepted, and both are held as a list of VQualified. The
 * comment text is derived from that list during construction. Execute removes each VDatablock
 * entry in list order. Undo adds them back in reverse list order. Non-VDatablock entries are
 * skipped and do not cause failure.
 */
using System;
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDatablock : Command
  {
    /// <summary>
    /// In the list constructor this is the caller's list itself, so edits to it after construction
    /// affect later Execute and Undo calls.
    /// </summary>
    private readonly List<VQualified> mDatablockList;
    private readonly VDatablockCollection mDatablockCollection;

    public CmdDelDatablock( VDatablockCollection iDatablockCollection, VDatablock iDatablock, ModelCategory iImpacts )
      : base( iDatablockCollection, iImpacts )
    {
      this.mDatablockCollection = iDatablockCollection;
      this.mDatablockList = new List<VQualified>();
      // A one-element list lets the single-item case share every list-based method.
      this.mDatablockList.Add( iDatablock );
      this.InitializeComment();
    }

    public CmdDelDatablock( VDatablockCollection iDatablockCollection, List<VQualified> iDatablockList, ModelCategory iImpacts )
      : base( iDatablockCollection, iImpacts )
    {
      this.mDatablockCollection = iDatablockCollection;
      this.mDatablockList = iDatablockList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDatablockCollection == null )
      {
        return false;
      }
      if( this.mDatablockList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mDatablockList.Count; i++ )
      {
        // Entries that are null or of another type cast to null and are passed over. Execute
        // returns true even when every entry is skipped.
        VDatablock datablock = this.mDatablockList[ i ] as VDatablock;
        if( datablock != null )
        {
          this.mDatablockCollection.Remove( datablock );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDatablockCollection == null )
      {
        return false;
      }
      if( this.mDatablockList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mDatablockList.Count - 1 ); i >= 0; i-- )
      {
        // The walk runs backwards, so the last datablock removed is the first one added back.
        VDatablock datablock = this.mDatablockList[ i ] as VDatablock;
        if( datablock != null )
        {
          this.mDatablockCollection.Add( datablock );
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
      if( this.mDatablockList != null )
      {
        if( this.mDatablockList.Count > 0 )
        {
          if( this.mDatablockList.Count == 1 )
          {
            // One entry yields "Datablock 'name'" with the singular word.
            this.Comment = "Datablock '" + ModelHelpers.GetLongShortName( this.mDatablockList[ 0 ] ) + "'";
          }
          else
          {
            this.Comment = String.Empty;
            for( int i = 0; i < this.mDatablockList.Count; i++ )
            {
              // The prefix "Datablocks" is written only while Comment is still empty, which is
              // only the first iteration. Later names are appended as ", 'name'", so two entries P
              // and Q give "Datablocks 'P', 'Q'". An empty or null list leaves Comment as it was.
              if( String.IsNullOrEmpty( this.Comment ) )
              {
                this.Comment = "Datablocks '" + ModelHelpers.GetLongShortName( this.mDatablockList[ i ] ) + "'";
              }
              else
              {
                this.Comment += ", '" + ModelHelpers.GetLongShortName( this.mDatablockList[ i ] ) + "'";
              }
            }
          }
        }
      }
    }
  }
}
