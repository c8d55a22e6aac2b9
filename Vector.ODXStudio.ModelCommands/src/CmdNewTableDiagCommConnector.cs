/*
 * Wraps adding one table diag comm connector to its collection as an undoable command. The
 * constructor keeps the collection and the connector and sets a fixed comment. Execute adds the
 * connector only when both references are non-null. Undo removes the same instance and succeeds
 * whenever the collection exists.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'TableDiagCommConnector'-Instanz. 
  /// </summary>
  public class CmdNewTableDiagCommConnector : Command
  {
    /// <summary>
    /// Nothing is validated here. Null arguments only surface when Execute returns false.
    /// </summary>
    public CmdNewTableDiagCommConnector(VTableDiagCommConnectorCollection iTableDiagCommConnectorCollection, VTableDiagCommConnector iTableDiagCommConnector, ModelCategory iImpacts)
      : base(iTableDiagCommConnectorCollection, iImpacts)
    {
      this.mTableDiagCommConnectorCollection = iTableDiagCommConnectorCollection;
      this.mTableDiagCommConnector = iTableDiagCommConnector;

      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mTableDiagCommConnectorCollection == null)
      {
        return false;
      }
      if (this.mTableDiagCommConnector == null)
      {
        return false;
      }

      // The stored connector is added by reference, which lets Undo remove that exact object
      // again.
      this.mTableDiagCommConnectorCollection.Add(this.mTableDiagCommConnector);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mTableDiagCommConnectorCollection == null)
      {
        return false;
      }

      // Undo does not check the connector for null; it reports success once the collection is
      // present.
      this.mTableDiagCommConnectorCollection.Remove(this.mTableDiagCommConnector);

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
      // The comment is fixed text and does not depend on the connector's contents.
      this.Comment = "Table DiagComm Connector";
    }

    /// <summary>
    /// Der TableDiagCommConnector, der hinzugefügt werden soll
    /// </summary>
    private readonly VTableDiagCommConnector mTableDiagCommConnector;

    /// <summary>
    /// The target collection is readonly and shared by Execute and Undo, so both act on the same
    /// list.
    /// </summary>
    private readonly VTableDiagCommConnectorCollection mTableDiagCommConnectorCollection;
  }
}
