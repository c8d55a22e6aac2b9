/*
 * Adds one software variable to a software variable collection as an undoable command. Execute
 * inserts the variable when neither reference is null and otherwise returns false. Undo removes
 * the stored variable whenever the collection exists. The comment embeds the variable's name from
 * ModelHelpers.GetLongShortName.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewSwVariable : Command
  {
    private readonly VSwVariable mSwVariable;
    private readonly VSwVariableCollection mSwVariableCollection;

    public CmdNewSwVariable(VSwVariableCollection iSwVariableCollection, VSwVariable iSwVariable, ModelCategory iImpacts)
      : base(iSwVariableCollection, iImpacts)
    {
      mSwVariableCollection = iSwVariableCollection;
      mSwVariable = iSwVariable;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mSwVariableCollection == null) return false;
      if (mSwVariable == null) return false;

      mSwVariableCollection.Add(mSwVariable);
      return true;
    }

    public override bool Undo()
    {
      if (mSwVariableCollection == null) return false;

      mSwVariableCollection.Remove(mSwVariable);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      // The name is taken once, when the command is built. Example: a helper result of V1 gives
      // SwVariable 'V1'.
      Comment = "SwVariable '" + ModelHelpers.GetLongShortName(mSwVariable) + "'";
    }
  }
}
