/*
 * Adds one role name to a string collection of roles as an undoable command. Unlike the
 * object-based commands, the item is plain text. Execute rejects both null and empty strings, so
 * an empty role is never added. Undo removes the stored text from the collection. The comment is
 * the role text itself.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewRole : Command
  {
    private readonly string mRole;
    private readonly VStringCollection mRolesCollection;

    public CmdNewRole(VStringCollection iRolesCollection, string iRole, ModelCategory iImpacts)
      : base(iRolesCollection, iImpacts)
    {
      mRolesCollection = iRolesCollection;
      mRole = iRole;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mRolesCollection == null) return false;
      if (string.IsNullOrEmpty(mRole)) return false;

      mRolesCollection.Add(mRole);
      return true;
    }

    public override bool Undo()
    {
      if (mRolesCollection == null) return false;

      mRolesCollection.Remove(mRole);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New Role";
    }

    public override void InitializeComment()
    {
      // Example: for the role Tester the comment is Tester. A null role leaves the comment null.
      Comment = mRole;
    }
  }
}
