/*
 * Deletes DTC links from a DTC link collection as an undoable command, holding either one link or
 * a caller's list as VOdxElement entries. Execute removes each entry that is a VDtcLink. Undo adds
 * those entries back from the end of the list to the start. The comment names neither the links
 * nor their number.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// The command for deleting Dtc Link
  /// </summary>
  public class CmdDelDtcLink : Command
  {
    /// <summary>
    /// In the list constructor this is the caller's list as passed, not a copy.
    /// </summary>
    private readonly List<VOdxElement> mDtcLinkList;
    private readonly VDtcLinkCollection mDtcLinkCollection;

    public CmdDelDtcLink( VDtcLinkCollection iDtcLinkCollection, VDtcLink iDtcLink, ModelCategory iImpacts )
      : base( iDtcLinkCollection, iImpacts )
    {
      this.mDtcLinkCollection = iDtcLinkCollection;
      this.mDtcLinkList = new List<VOdxElement>();
      // One link is wrapped in a new list so the same loops handle both constructors.
      this.mDtcLinkList.Add( iDtcLink );
      this.InitializeComment();
    }

    public CmdDelDtcLink( VDtcLinkCollection iDtcLinkCollection, List<VOdxElement> iDtcLinkList, ModelCategory iImpacts )
      : base( iDtcLinkCollection, iImpacts )
    {
      this.mDtcLinkCollection = iDtcLinkCollection;
      this.mDtcLinkList = iDtcLinkList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDtcLinkCollection == null )
      {
        return false;
      }
      if( this.mDtcLinkList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mDtcLinkList.Count; i++ )
      {
        // A null entry or a VOdxElement that is not a VDtcLink casts to null and is passed over,
        // and Execute still succeeds.
        VDtcLink dtcLink = this.mDtcLinkList[ i ] as VDtcLink;
        if( dtcLink != null )
        {
          this.mDtcLinkCollection.Remove( dtcLink );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDtcLinkCollection == null )
      {
        return false;
      }
      if( this.mDtcLinkList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mDtcLinkList.Count - 1 ); i >= 0; i-- )
      {
        // Reverse iteration adds the links back in the opposite order from the one in which they
        // were removed.
        VDtcLink dtcLink = this.mDtcLinkList[ i ] as VDtcLink;
        if( dtcLink != null )
        {
          this.mDtcLinkCollection.Add( dtcLink );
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
      if( this.mDtcLinkList != null )
      {
        if( this.mDtcLinkList.Count > 0 )
        {
          if( this.mDtcLinkList.Count == 1 )
          {
            // Only singular versus plural is distinguished; a null or empty list leaves Comment
            // unset.
            this.Comment = "Dtc Link";
          }
          else
          {
            this.Comment = "Dtc Links";
          }
        }
      }
    }
  }
}
