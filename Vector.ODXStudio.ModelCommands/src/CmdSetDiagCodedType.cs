/*
 * Attaches, replaces or removes the diag coded type of one of four owner kinds as an undoable
 * command: data object props, DTC DOPs, coded constants and NRC constants. Execute saves the
 * owner's current diag coded type when it has one and then sets the new one. Undo sets the saved
 * value back, which is null when the owner had none. The comment is built after Execute because it
 * depends on whether an old type existed, and it calls a null new type a deletion.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Command to set the diag coded type of a data object prop
  /// </summary>
  public class CmdSetDiagCodedType : Command
  {
    public CmdSetDiagCodedType(VOdxElement iParent, VDiagCodedType iNewDiagCodedType,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewDiagCodedType = iNewDiagCodedType;
    }

    /// <summary>
    /// The four branches differ only in the cast, and an owner of any other kind returns false and
    /// changes nothing. The old type is read only when HasDiagCodedType is true, so
    /// mOldDiagCodedType stays null otherwise.
    /// </summary>
    public override bool Execute()
    {
      //get old basic data type
      if (this.mParent is VDataObjectProp)
      {
        if ((this.mParent as VDataObjectProp).HasDiagCodedType())
        {
          this.mOldDiagCodedType = (this.mParent as VDataObjectProp).GetDiagCodedType();
        }
        (this.mParent as VDataObjectProp).SetDiagCodedType(this.mNewDiagCodedType);
      }
      else if (this.mParent is VDtcDop)
      {
        if ((this.mParent as VDtcDop).HasDiagCodedType())
        {
          this.mOldDiagCodedType = (this.mParent as VDtcDop).GetDiagCodedType();
        }
        (this.mParent as VDtcDop).SetDiagCodedType(this.mNewDiagCodedType);
      }
      else if (this.mParent is VCodedConst)
      {
        if ((this.mParent as VCodedConst).HasDiagCodedType())
        {
          this.mOldDiagCodedType = (this.mParent as VCodedConst).GetDiagCodedType();
        }
        (this.mParent as VCodedConst).SetDiagCodedType(this.mNewDiagCodedType);
      }
      else if (this.mParent is VNrcConst)
      {
        if ((this.mParent as VNrcConst).HasDiagCodedType())
        {
          this.mOldDiagCodedType = (this.mParent as VNrcConst).GetDiagCodedType();
        }
        (this.mParent as VNrcConst).SetDiagCodedType(this.mNewDiagCodedType);
      }
      else
      {
        return false;
      }
      this.InitializeComment();
      return true;
    }

    /// <summary>
    /// Checks types in the same order as Execute, so the branch that saved the old value is the one
    /// that restores it.
    /// </summary>
    public override bool Undo()
    {
      if (this.mParent is VDataObjectProp)
      {
        (this.mParent as VDataObjectProp).SetDiagCodedType(this.mOldDiagCodedType);
      }
      else if (this.mParent is VDtcDop)
      {
        (this.mParent as VDtcDop).SetDiagCodedType(this.mOldDiagCodedType);
      }
      else if (this.mParent is VCodedConst)
      {
        (this.mParent as VCodedConst).SetDiagCodedType(this.mOldDiagCodedType);
      }
      else if (this.mParent is VNrcConst)
      {
        (this.mParent as VNrcConst).SetDiagCodedType(this.mOldDiagCodedType);
      }
      else
      {
        return false;
      }
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Set";
    }

    /// <summary>
    /// A missing old type is tested before a missing new type, so null to null reads as New.
    /// Example: a DOP for which GetLongShortName yields X, with no prior type, gives "New DOP's 'X'
    /// Diag Coded Type", with a double space from the trailing and leading blanks.
    /// </summary>
    public override void InitializeComment()
    {
      if (this.mOldDiagCodedType == null)
      {
        this.Comment = "New ";
      }
      else if (this.mNewDiagCodedType == null)
      {
        this.Comment = "Delete ";
      }
      else
      {
        this.Comment = "Change ";
      }
      
      if (this.mParent is VDataObjectProp)
      {
        this.Comment += "DOP's " +
                        "'" + ODXHelpers.ModelHelpers.GetLongShortName((this.mParent as VDataObjectProp)) + "' ";
      }
      else if (this.mParent is VDtcDop)
      {
        this.Comment += "Dtc-DOP's " +
                        "'" + ODXHelpers.ModelHelpers.GetLongShortName((this.mParent as VDtcDop)) + "' ";
      }
      else if (this.mParent is VCodedConst)
      {
        this.Comment += "Coded Const's " +
                        "'" + ODXHelpers.ModelHelpers.GetLongShortName((this.mParent as VCodedConst)) + "' ";
      }
      else if (this.mParent is VNrcConst)
      {
        this.Comment += "Nrc Const's " +
                        "'" + ODXHelpers.ModelHelpers.GetLongShortName((this.mParent as VNrcConst)) + "' ";
      }
      this.Comment += " Diag Coded Type";
    }

    /// <summary>
    /// Null until Execute finds an existing diag coded type; Undo writes back whatever it holds.
    /// </summary>
    VDiagCodedType mOldDiagCodedType;
    readonly VDiagCodedType mNewDiagCodedType;
    readonly VOdxElement mParent;
  }
}
