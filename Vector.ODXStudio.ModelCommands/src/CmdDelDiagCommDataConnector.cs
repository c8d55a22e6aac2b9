/*
 * Removes a single diag comm data connector from its collection as an undoable command and adds
 * the same instance back on Undo. Only the collection is checked for null; the connector reference
 * is passed to Remove and Add as given. The display comment is fixed text with no item name.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDiagCommDataConnector : Command
  {
    /// <summary>
    /// Held for the lifetime of the command, so Undo re-adds exactly the instance that Execute
    /// removed.
    /// </summary>
    private readonly VDiagCommDataConnector mDiagCommDataConnector;
    private readonly VDiagCommDataConnectorCollection mDiagCommDataConnectorCollection;

    public CmdDelDiagCommDataConnector( VDiagCommDataConnectorCollection iDiagCommDataConnectorCollection, VDiagCommDataConnector iDiagCommDataConnector, ModelCategory iImpacts )
      : base( iDiagCommDataConnectorCollection, iImpacts )
    {
      this.mDiagCommDataConnectorCollection = iDiagCommDataConnectorCollection;
      this.mDiagCommDataConnector = iDiagCommDataConnector;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mDiagCommDataConnectorCollection == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      this.mDiagCommDataConnectorCollection.Remove( this.mDiagCommDataConnector );
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mDiagCommDataConnectorCollection == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      this.mDiagCommDataConnectorCollection.Add( this.mDiagCommDataConnector );
      //--- undo ---
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Delete";
    }

    public override void InitializeComment()
    {
      // The text is constant and does not depend on which connector is deleted.
      this.Comment = "Diag Comm Data Connector";
    }
  }
}
