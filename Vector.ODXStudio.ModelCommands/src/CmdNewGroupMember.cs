/*
 * Records the addition of one group member to a group member collection as a reversible command.
 * The constructor stores the target collection and the new member, and hands the collection and
 * impact category to the base command. Execute appends the member and Undo removes it again. Both
 * return false, leaving the collection untouched, when a reference they need is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewGroupMember : Command
  {
    private readonly VGroupMember mGroupMember;
    private readonly VGroupMemberCollection mGroupMemberCollection;

    public CmdNewGroupMember(VGroupMemberCollection iGroupMemberCollection, VGroupMember iGroupMember, ModelCategory impacts)
      : base(iGroupMemberCollection, impacts)
    {
      mGroupMemberCollection = iGroupMemberCollection;
      mGroupMember = iGroupMember;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mGroupMemberCollection == null) return false;
      if (mGroupMember == null) return false;

      mGroupMemberCollection.Add(mGroupMember);
      return true;
    }

    /// <summary>
    /// Only the collection is checked here. A null member still reaches Remove, and Undo reports
    /// true once Remove has been called.
    /// </summary>
    public override bool Undo()
    {
      if (mGroupMemberCollection == null) return false;

      mGroupMemberCollection.Remove(mGroupMember);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    /// <summary>
    /// The comment is fixed text, so it does not depend on the member's contents and is ready as
    /// soon as the constructor returns.
    /// </summary>
    public override void InitializeComment()
    {
      Comment = "Group Member";
    }
  }
}
