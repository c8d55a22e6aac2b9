/*
 * Adds a simple-or-complex value choice to its parent collection as an undoable command that never
 * inserts a duplicate. Execute adds the choice only when the collection does not already contain
 * it. It remembers in a flag whether it did. Undo removes the choice only if this command added
 * it, so an entry that was already present before Execute survives Undo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewValueChoice : Command
  {
    private readonly ISimpleValueComplexValueChoice mValueChoice;
    private readonly VSimpleValueComplexValueChoiceCollection mParentCollection;
    /// <summary>
    /// True only between an Execute that actually inserted the choice and the next Undo. Undo
    /// clears it, so a second Undo does nothing.
    /// </summary>
    private bool mAdded;


    public CmdNewValueChoice(VSimpleValueComplexValueChoiceCollection iParent, ISimpleValueComplexValueChoice iValueChoice, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      mParentCollection = iParent;
      mValueChoice = iValueChoice;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mParentCollection == null) return false;
      if (mValueChoice == null) return false;

      // Example: if the choice is already present, the flag stays false and Execute still returns
      // true without changing the collection.
      mAdded = !mParentCollection.Contains(mValueChoice);
      if (mAdded)
        mParentCollection.Add(mValueChoice);

      return true;
    }

    public override bool Undo()
    {
      // The Contains check also skips Remove when the choice has since left the collection by
      // other means.
      if (mAdded && mParentCollection.Contains(mValueChoice))
      {
        mParentCollection.Remove(mValueChoice);
        mAdded = false;
      }

      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      // A choice that is neither simple nor complex leaves Comment unchanged.
      if (mValueChoice.IsSimpleValue())
        Comment = "SimpleValue";
      else if (mValueChoice.IsComplexValue())
        Comment = "ComplexValue";
    }
  }
}
