/*
 * Wraps adding one variable group to its collection as an undoable command. The constructor stores
 * the collection and the group and builds a comment naming the group. Execute adds the group only
 * when both references are non-null. Undo removes that same instance again.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Erstellen einer neuen 'VariableGroup'-Instanz. 
  /// </summary>
  public class CmdNewVariableGroup : Command
  {
    public CmdNewVariableGroup(VVariableGroupCollection iVariableGroupCollection, VVariableGroup iVariableGroup, ModelCategory iImpacts)
      : base(iVariableGroupCollection, iImpacts)
    {
      this.mVariableGroupCollection = iVariableGroupCollection;
      this.mVariableGroup = iVariableGroup;

      // The label is built at construction, so it keeps the group's name from that moment even if
      // the name changes later.
      this.InitializeComment();
    }

    /// <summary>
    /// Führt das Kommando aus
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Execute()
    {
      if (this.mVariableGroupCollection == null)
      {
        return false;
      }
      if (this.mVariableGroup == null)
      {
        return false;
      }

      // The instance passed in is added unchanged, so Undo can find it by identity.
      this.mVariableGroupCollection.Add(this.mVariableGroup);

      return true;
    }

    /// <summary>
    /// Macht dieses Kommando rückgängig
    /// </summary>
    /// <returns>Erfolg des Kommandos</returns>
    public override bool Undo()
    {
      if (this.mVariableGroupCollection == null)
      {
        return false;
      }

      // Success depends only on the collection being present.
      this.mVariableGroupCollection.Remove(this.mVariableGroup);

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
      // The comment is the group's name as returned by GetLongShortName, wrapped in quotes; a name
      // N gives Variable Group 'N'.
      this.Comment = "Variable Group '" + ModelHelpers.GetLongShortName(this.mVariableGroup) + "'";
    }

    /// <summary>
    /// Die VariableGroup, die hinzugefügt werden soll
    /// </summary>    
    private readonly VVariableGroup mVariableGroup;

    private readonly VVariableGroupCollection mVariableGroupCollection;
  }
}
