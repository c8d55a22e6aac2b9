/*
 * Deletes DTC connectors from a DTC connector collection as an undoable command. A single
 * connector or a caller's list is accepted; the list is kept by reference and used for the comment
 * at construction. Execute removes each entry that is a VDtcConnector, and Undo adds them back in
 * reverse list order. Other entries are skipped in both.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDtcConnector : Command
  {
    /// <summary>
    /// The list constructor keeps the caller's list reference, so the caller's later edits to it
    /// carry through to Execute and Undo.
    /// </summary>
    private readonly List<VQualified> mDtcConnectorList;
    private readonly VDtcConnectorCollection mDtcConnectorCollection;

    public CmdDelDtcConnector( VDtcConnectorCollection iDtcConnectorCollection, VDtcConnector iDtcConnector, ModelCategory iImpacts )
      : base( iDtcConnectorCollection, iImpacts )
    {
      this.mDtcConnectorCollection = iDtcConnectorCollection;
      this.mDtcConnectorList = new List<VQualified>();
      // The single connector becomes a one-element list for the shared list-based code.
      this.mDtcConnectorList.Add( iDtcConnector );
      this.InitializeComment();
    }

    public CmdDelDtcConnector( VDtcConnectorCollection iDtcConnectorCollection, List<VQualified> iDtcConnectorList, ModelCategory iImpacts )
      : base( iDtcConnectorCollection, iImpacts )
    {
      this.mDtcConnectorCollection = iDtcConnectorCollection;
      this.mDtcConnectorList = iDtcConnectorList;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDtcConnectorCollection == null )
      {
        return false;
      }
      if( this.mDtcConnectorList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      for( int i = 0; i < this.mDtcConnectorList.Count; i++ )
      {
        // Entries that do not cast to VDtcConnector are skipped, and Execute still returns true.
        VDtcConnector dtcConnector = this.mDtcConnectorList[ i ] as VDtcConnector;
        if( dtcConnector != null )
        {
          this.mDtcConnectorCollection.Remove( dtcConnector );
        }
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDtcConnectorCollection == null )
      {
        return false;
      }
      if( this.mDtcConnectorList == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      for( int i = ( this.mDtcConnectorList.Count - 1 ); i >= 0; i-- )
      {
        // Undo walks from the last entry to the first when adding connectors back.
        VDtcConnector dtcConnector = this.mDtcConnectorList[ i ] as VDtcConnector;
        if( dtcConnector != null )
        {
          this.mDtcConnectorCollection.Add( dtcConnector );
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
      if( this.mDtcConnectorList != null )
      {
        if( this.mDtcConnectorList.Count > 0 )
        {
          if( this.mDtcConnectorList.Count == 1 )
          {
              this.Comment = "1 DTC Connector";
          }
          else
          {
            // The comment counts every list entry, including any that Execute would skip. Five
            // entries give "5 DTC Connectors", while exactly one gives the fixed text "1 DTC
            // Connector".
            this.Comment = "" + this.mDtcConnectorList.Count + " DTC Connectors";
          }
        }
      }
    }
  }
}
