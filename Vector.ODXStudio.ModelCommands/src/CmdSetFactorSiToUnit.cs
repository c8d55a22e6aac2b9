/*
 * Sets or removes a unit's factor-SI-to-unit value as an undoable command. The constructor chosen
 * decides the action: the one without a factor removes the value, and the other writes the given
 * one. Execute records whether a factor existed and its value, then applies the action, and Undo
 * uses that record to remove or rewrite the factor. The command name and comment are both rebuilt
 * after Execute, since the choice of New, Deletion or Setting depends on the recorded state.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
using System.Globalization;



namespace Vector.ODXStudio.ModelCommands
{
  /// <summary>
  /// Command SetFactorSiToUnit
  /// </summary>
  public class CmdSetFactorSiToUnit : Command
  {
    //reset the factor-si-to-unit
    public CmdSetFactorSiToUnit(VUnit iParent,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewResetFactorSiToUnit = true;
    }

    //set the factor-si-to-unit
    public CmdSetFactorSiToUnit(VUnit iParent,  double iNewFactorSiToUnit,ModelCategory iImpacts)
      : base(iParent, iImpacts)
    {
      this.mParent = iParent;
      this.mNewFactorSiToUnit = iNewFactorSiToUnit;
      this.mNewResetFactorSiToUnit = false;
    }

    public override bool Execute()
    {
      // check if all is valid
      if (this.mParent == null)
      {
        return false;
      }

      // set or reset the old value
      if (this.mParent.HasFactorSiToUnit())
      {
        // Both the flag and the value are recorded so Undo can tell an absent factor apart from
        // one that equals zero.
        this.mOldResetFactorSiToUnit = false;
        this.mOldFactorSiToUnit = this.mParent.GetFactorSiToUnit();
      }
      else
      {
        // mOldFactorSiToUnit keeps its earlier contents here; Undo ignores it because the flag
        // says no factor existed.
        this.mOldResetFactorSiToUnit = true;
      }

      // set or reset the new value
      if (this.mNewResetFactorSiToUnit)
      {
        this.mParent.ResetFactorSiToUnit();
      }
      else
      {
        this.mParent.SetFactorSiToUnit(this.mNewFactorSiToUnit);
      }

      // register the comment
      this.InitializeComment();
      return true;
    }

    public override bool Undo()
    {
      // check if all is valid
      if (this.mParent == null)
      {
        return false;
      }
      // register the old value
      if (this.mOldResetFactorSiToUnit)
      {
        this.mParent.ResetFactorSiToUnit();
      }
      else
      {
        this.mParent.SetFactorSiToUnit(this.mOldFactorSiToUnit);
      }
      return true;
    }

    /// <summary>
    /// An absent old factor takes priority over the new action. Example: old absent and new 2.5
    /// gives New, old 2.5 and new removed gives Deletion, and old 2.5 and new 3 gives Setting.
    /// </summary>
    public override void InitializeCommandName()
    {
      if (this.mOldResetFactorSiToUnit)
      {
        this.CommandName = "New of unit's ";
        this.CommandName += "'" + ModelHelpers.GetLongShortName(this.mParent) + "'" + " ";
        this.CommandName += "Factor-Si-To-Unit";
      }
      else
      {
        if (this.mNewResetFactorSiToUnit)
        {
          this.CommandName = "Deletion of unit's ";
          this.CommandName += "'" + ModelHelpers.GetLongShortName(this.mParent) + "'" + " ";
          this.CommandName += "Factor-Si-To-Unit";
        }
        else
        {
          this.CommandName = "Setting of unit's ";
          this.CommandName += "'" + ModelHelpers.GetLongShortName(this.mParent) + "'" + " ";
          this.CommandName += "Factor-Si-To-Unit";
        }
      }    
    }

    public override void InitializeComment()
    {
      this.InitializeCommandName();
      if (this.mOldResetFactorSiToUnit)
      {
        // The invariant culture keeps a decimal point, so 2.5 stays 2.5 rather than 2,5 under a
        // comma locale.
        this.Comment = this.mNewFactorSiToUnit.ToString(CultureInfo.InvariantCulture);
      }
      else if (this.mNewResetFactorSiToUnit)
      {
        this.Comment = this.mOldFactorSiToUnit.ToString(CultureInfo.InvariantCulture);
      }
      else
      {
        // Example: changing 2.5 to 3 gives the comment 2.5->3.
        this.Comment = this.mOldFactorSiToUnit.ToString(CultureInfo.InvariantCulture) + "->" + this.mNewFactorSiToUnit.ToString(CultureInfo.InvariantCulture);
      }
    }

    private double mOldFactorSiToUnit;
    private bool mOldResetFactorSiToUnit;
    readonly double mNewFactorSiToUnit;
    readonly bool mNewResetFactorSiToUnit;
    readonly VUnit mParent;
   }
}
