/*
 * Replaces either the physical or the internal constraint of a data object prop as an undoable
 * command, with a flag fixed at construction choosing which one. Execute stores the constraint
 * currently in that slot before writing the new one, and Undo writes the stored one back to the
 * same slot. The comment names the prop and the affected constraint. It does not depend on
 * Execute, so it is built once in the constructor.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;


namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Command to set the internal constraint of a data object prop
  /// </summary>
  public class CmdSetInternalConstr : Command
  {
    public CmdSetInternalConstr(VDataObjectProp iParent, VInternalConstr iNewInternalConstr, bool iIsPhysicalConstr, ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewInternalConstr = iNewInternalConstr;
      this.mIsPhysicalConstr = iIsPhysicalConstr;
      this.InitializeComment();
    }

    /// <summary>
    /// The same flag drives Execute and Undo, so a command never saves from one slot and restores
    /// into the other. Only a null prop makes this return false.
    /// </summary>
    public override bool Execute()
    {
      if (this.mParent == null)
      {
        return false;
      }
      if (this.mIsPhysicalConstr)
      {
        this.mOldInternalConstr = this.mParent.GetPhysConstr();
        this.mParent.SetPhysConstr(this.mNewInternalConstr);
      }
      else
      {
        this.mOldInternalConstr = this.mParent.GetInternalConstr();
        this.mParent.SetInternalConstr(this.mNewInternalConstr);
      }
      return true;
    }

    public override bool Undo()
    {
      if (this.mIsPhysicalConstr)
      {
        this.mParent.SetPhysConstr(this.mOldInternalConstr);
      }
      else
      {
        this.mParent.SetInternalConstr(this.mOldInternalConstr);
      }
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Set";
    }

    public override void InitializeComment()
    {
      // Example: for a prop whose GetLongShortName result is P, with the physical flag set, the
      // comment reads DataObjectProp's 'P' PhysicalConstr.
      this.Comment = "DataObjectProp's '" + ModelHelpers.GetLongShortName(this.mParent) + "' ";
      if (this.mIsPhysicalConstr)
      {
        this.Comment += "PhysicalConstr";
      }
      else
      {
        this.Comment += "InternalConstr";
      }
    }

    readonly VInternalConstr mNewInternalConstr;
    VInternalConstr mOldInternalConstr;
    readonly bool mIsPhysicalConstr;
    readonly VDataObjectProp mParent;
  }
}
