/*
 * Changes the bit length of a model element as an undoable command. Three element kinds are
 * handled through the same get/set pair: leading-length info, reserved and standard-length types.
 * Execute records the current bit length before writing the new one, and Undo writes that recorded
 * value back, so Undo is meaningful only after a successful Execute. The comment shows old and new
 * length, so it is built only after Execute has read the old value.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
  //*************************************************************************
  // class CmdSetBitLength
  //*************************************************************************
  public class CmdSetBitLength : Command
  {
    public CmdSetBitLength(VOdxElement iOdxElement, uint iNewBitLength, ModelCategory iImpacts)
      : base(iOdxElement, iImpacts)
    {
        this.mOdxElement = iOdxElement;
        this.mNewBitLength = iNewBitLength;
    }

    /// <summary>
    /// Type checks run in a fixed order and the first match wins. An element of any other kind
    /// leaves the model unchanged and returns false. Example: a VReserved at 8 bits set to 16
    /// stores 8 in mOldBitLength and gives the comment 8-&gt;16.
    /// </summary>
    public override bool Execute()
    {
      if (this.mOdxElement is VLeadingLengthInfoType)
      {
        this.mOldBitLength = (this.mOdxElement as VLeadingLengthInfoType).GetBitLength();
        (this.mOdxElement as VLeadingLengthInfoType).SetBitLength(this.mNewBitLength);
      }
      else if (this.mOdxElement is VReserved)
      {
        this.mOldBitLength = (this.mOdxElement as VReserved).GetBitLength();
        (this.mOdxElement as VReserved).SetBitLength(this.mNewBitLength);
      }
      else if (this.mOdxElement is VStandardLengthType)
      {
        this.mOldBitLength = (this.mOdxElement as VStandardLengthType).GetBitLength();
        (this.mOdxElement as VStandardLengthType).SetBitLength(this.mNewBitLength);
      }
      else
      {
        return false;
      }
      // Refreshed here because mOldBitLength only now holds the value read from the element.
      this.InitializeComment();
      return true;
    }

    public override bool Undo()
    {
      if (this.mOdxElement is VLeadingLengthInfoType)
      {
        (this.mOdxElement as VLeadingLengthInfoType).SetBitLength(this.mOldBitLength);
      }
      else if (this.mOdxElement is VReserved)
      {
        (this.mOdxElement as VReserved).SetBitLength(this.mOldBitLength);
      }
      else if (this.mOdxElement is VStandardLengthType)
      {
        (this.mOdxElement as VStandardLengthType).SetBitLength(this.mOldBitLength);
      }
      else
      {
        return false;
      }
      return true;
    }

    public override void InitializeCommandName()
    {
      this.CommandName = "Setting of Bit Length";
    }

    public override void InitializeComment()
    {
      this.Comment = this.mOldBitLength.ToString() + "->" + this.mNewBitLength.ToString();
    }

    /// <summary>
    /// Zero until Execute runs; Undo restores whatever it holds at that moment.
    /// </summary>
    uint mOldBitLength;
    readonly uint mNewBitLength;
    readonly VOdxElement mOdxElement;
  }
}
