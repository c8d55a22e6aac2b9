/*
 * Adds one precondition state reference to its collection as a command with an inverse. The
 * collection and the reference are fixed at construction, and the collection is also handed to the
 * base command with the impact category. Execute adds the reference and Undo removes the same
 * instance. A null collection stops both with false, and a null reference stops Execute.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewPreConditionStateRef : Command
  {
    private readonly VPreConditionStateRef mPreConditionStateRef;
    private readonly VPreConditionStateRefCollection mPreConditionStateRefCollection;


    public CmdNewPreConditionStateRef(VPreConditionStateRefCollection iPreConditionStateRefCollection, VPreConditionStateRef iPreConditionStateRef, ModelCategory iImpacts)
      : base(iPreConditionStateRefCollection, iImpacts)
    {
      mPreConditionStateRefCollection = iPreConditionStateRefCollection;
      mPreConditionStateRef = iPreConditionStateRef;

      InitializeComment();
    }

    public override bool Execute()
    {
      if (mPreConditionStateRefCollection == null) return false;
      if (mPreConditionStateRef == null) return false;

      mPreConditionStateRefCollection.Add(mPreConditionStateRef);
      return true;
    }

    public override bool Undo()
    {
      // Undo needs only the collection. It returns true after Remove even if Execute had returned
      // false for a null reference.
      if (mPreConditionStateRefCollection == null) return false;

      mPreConditionStateRefCollection.Remove(mPreConditionStateRef);
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    /// <summary>
    /// The comment is fixed text, so it does not mention which state is referenced.
    /// </summary>
    public override void InitializeComment()
    {
      Comment = "Referenced PreConditionState";
    }
  }
}
