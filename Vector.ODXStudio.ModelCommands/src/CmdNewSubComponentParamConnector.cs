/*
 * Wraps adding one sub component parameter connector to its collection as an undoable command. The
 * constructor keeps the collection and the connector and sets a fixed comment. Execute adds the
 * connector only when both references are non-null. Undo removes the same instance and succeeds
 * whenever the collection is present.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'SubComponentParamConnector'-Instanz. 
  /// </summary>
  public class CmdNewSubComponentParamConnector : Command
  {
    /// <summary>
    /// Null arguments are accepted here. Execute then reports failure by returning false rather
    /// than adding anything.
    /// </summary>
    public CmdNewSubComponentParamConnector(VSubComponentParamConnectorCollection iSubComponentParamConnectorCollection, VSubComponentParamConnector iSubComponentParamConnector, ModelCategory iImpacts)
      : base(iSubComponentParamConnectorCollection, iImpacts)
    {
      this.mSubComponentParamConnectorCollection = iSubComponentParamConnectorCollection;
      this.mSubComponentParamConnector = iSubComponentParamConnector;

      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mSubComponentParamConnectorCollection == null)
      {
        return false;
      }
      if (this.mSubComponentParamConnector == null)
      {
        return false;
      }

      // The connector is added as the same object the constructor received, which is what Undo
      // later removes.
      this.mSubComponentParamConnectorCollection.Add(this.mSubComponentParamConnector);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mSubComponentParamConnectorCollection == null)
      {
        return false;
      }

      // The connector is not null-checked here; only the collection decides whether Undo reports
      // success.
      this.mSubComponentParamConnectorCollection.Remove(this.mSubComponentParamConnector);

      return true;
    }

    /// <inheritdoc/>
    public override void InitializeCommandName()
    {
      this.CommandName = "New";
    }
    
    /// <inheritdoc/>
    public override void InitializeComment()
    {
      // The comment is fixed and does not include the connector's name.
      this.Comment = "SubComponent Param Connector";
    }

    /// <summary>
    /// Der SubComponentParamConnector, der hinzugefügt werden soll
    /// </summary>
    private readonly VSubComponentParamConnector mSubComponentParamConnector;

    /// <summary>
    /// This field is readonly, so every Execute and Undo call works on the collection chosen at
    /// construction.
    /// </summary>
    private readonly VSubComponentParamConnectorCollection mSubComponentParamConnectorCollection;
  }
}
