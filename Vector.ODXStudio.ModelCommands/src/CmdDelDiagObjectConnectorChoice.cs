/*
 * Clears the diag object connector link choice on a component connector as an undoable command,
 * storing the removed choice so Undo can set it back. Execute captures and clears only when a
 * choice is present; otherwise the stored value stays as it was. Undo always writes the stored
 * value back.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdDelDiagObjectConnectorChoice : Command
  {
    /// <summary>
    /// This is null from construction until Execute finds a choice. Undo sets whatever this holds,
    /// so if nothing was captured, Undo sets the choice to null.
    /// </summary>
    private IDiagObjectConnectorDiagObjectConnectorLinkChoice mDiagObjectConnectorChoice;
    private readonly VComponentConnector mComponentConnector;

    public CmdDelDiagObjectConnectorChoice( VComponentConnector iComponentConnector, ModelCategory iImpacts )
      : base( iComponentConnector, iImpacts )
    {
      this.mComponentConnector = iComponentConnector;
      this.mDiagObjectConnectorChoice = null;
      this.InitializeComment();
    }

    public override bool Execute()
    {
      //+++ Checks +++
      if( this.mComponentConnector == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ execute +++
      if( this.mComponentConnector.HasDiagObjectConnectorDiagObjectConnectorLinkChoice() )
      {
        // The choice is read before it is cleared. Swapping these two calls would leave Undo
        // nothing to restore.
        this.mDiagObjectConnectorChoice = this.mComponentConnector.GetDiagObjectConnectorDiagObjectConnectorLinkChoice();
        this.mComponentConnector.SetDiagObjectConnectorDiagObjectConnectorLinkChoice( null );
      }
      //--- execute ---
      return true;
    }

    public override bool Undo()
    {
      //+++ Checks +++
      if( this.mComponentConnector == null )
      {
        return false;
      }
      //--- Checks ---

      //+++ undo +++
      this.mComponentConnector.SetDiagObjectConnectorDiagObjectConnectorLinkChoice( this.mDiagObjectConnectorChoice );
      //--- undo ---
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Delete";
    }

    public override void InitializeComment()
    {
      this.Comment = "Diag Object Connector";
    }
  }
}
