using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'Table'-Instanz. 
  /// </summary>
  public class CmdNewTable : Command
  {
    /// <summary>
    /// The collection is also passed to the base command together with the impact categories.
    /// </summary>
    public CmdNewTable(VTableCollection iTableCollection, VTable iTable, ModelCategory iImpacts)
      : base(iTableCollection, iImpacts)
    {
      this.mTableCollection = iTableCollection;
      this.mTable = iTable;

      // The comment shows the table's name, taken from the table passed in.
      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      // A missing collection or table makes the command report failure and leaves the model
      // unchanged.
      if (this.mTableCollection == null)
      {
        return false;
      }
      if (this.mTable == null)
      {
        return false;
      }

      this.mTableCollection.Add(this.mTable);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mTableCollection == null)
      {
        return false;
      }

      // Undo removes exactly the table that Execute added.
      this.mTableCollection.Remove(this.mTable);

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
      this.Comment = "Table '" + ModelHelpers.GetLongShortName(this.mTable) + "'";
    }

    /// <summary>
    /// Die Table, die hinzugefügt werden soll
    /// </summary>
    private readonly VTable mTable;

    private readonly VTableCollection mTableCollection;
  }
}
