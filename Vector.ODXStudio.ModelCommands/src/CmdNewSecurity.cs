/*
 * Adds one security entry to a security collection as an undoable command. Execute adds the entry
 * only when both the collection and the entry are non-null. Undo calls Remove on the stored
 * collection and returns true. The comment is fixed text.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewSecurity : Command
  {
    private readonly VSecurity mSecurity;
    /// <summary>
    /// Despite its name, this field holds the collection the entry is added to, not an owning
    /// element.
    /// </summary>
    private readonly VSecurityCollection mParent;

    public CmdNewSecurity(VSecurityCollection iParent, VSecurity iSecurity, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      mParent = iParent;
      mSecurity = iSecurity;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mParent == null) return false;
      if (mSecurity == null) return false;

      mParent.Add(mSecurity);
      return true;
    }

    public override bool Undo()
    {
      mParent.Remove(mSecurity);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      Comment = "Security";
    }
  }
}
