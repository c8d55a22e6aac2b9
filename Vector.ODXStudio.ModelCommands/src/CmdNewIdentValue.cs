/*
 * Places one ident value into whichever owner element the command was built for, and can take it
 * back out. The owner is held only as a general element. Execute, Undo and InitializeComment each
 * test its runtime type in the same order. A collection receives the value through Add and loses
 * it through Remove. A config record, data record or own-ident element has a single slot that
 * Execute fills with the value and Undo sets to null. Any other owner type makes Execute and Undo
 * return false without changing anything.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewIdentValue : Command
  {
    private readonly VIdentValue mIdentValue;
    private readonly VOdxElement mOdxElement;

    public CmdNewIdentValue(VOdxElement iOdxElement, VIdentValue iIdentValue, ModelCategory iImpacts)
      : base(iOdxElement, iImpacts)
    {
      mOdxElement = iOdxElement;
      mIdentValue = iIdentValue;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mIdentValue == null) return false;

      if (mOdxElement is VIdentValueCollection)
        ((VIdentValueCollection)mOdxElement).Add(mIdentValue);
      else if (mOdxElement is VConfigRecord)
        ((VConfigRecord)mOdxElement).SetConfigId(mIdentValue);
      else if (mOdxElement is VDataRecord)
        ((VDataRecord)mOdxElement).SetDataId(mIdentValue);
      else if (mOdxElement is VOwnIdent)
        ((VOwnIdent)mOdxElement).SetIdentValue(mIdentValue);
      else
        return false;

      return true;
    }

    /// <summary>
    /// Undo does not check the value for null. For the single-slot owners the slot is set to null,
    /// whatever it held before Execute.
    /// </summary>
    public override bool Undo()
    {
      if (mOdxElement is VIdentValueCollection)
        ((VIdentValueCollection)mOdxElement).Remove(mIdentValue);
      else if (mOdxElement is VConfigRecord)
        ((VConfigRecord)mOdxElement).SetConfigId(null);
      else if (mOdxElement is VDataRecord)
        ((VDataRecord)mOdxElement).SetDataId(null);
      else if (mOdxElement is VOwnIdent)
        ((VOwnIdent)mOdxElement).SetIdentValue(null);
      else
        return false;

      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    /// <summary>
    /// The type order matches Execute. An own-ident owner has no branch of its own, so it gets the
    /// same generic text as an unmatched type.
    /// </summary>
    public override void InitializeComment()
    {
      if (mOdxElement is VIdentValueCollection)
        Comment = "Ident Value in Collection";
      else if (mOdxElement is VConfigRecord)
        Comment = "Config Id";
      else if (mOdxElement is VDataRecord)
        Comment = "Data Id";
      else
        Comment = "Ident Value";
    }
  }
}
