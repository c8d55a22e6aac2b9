/*
 * Adds one row wrapper to a row wrapper collection as an undoable command. Execute appends the
 * wrapper when both references exist, and Undo removes it. A wrapper holds either a table row
 * directly or a reference to a row, and the comment names the row in either case. A reference
 * without a target is marked as broken.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewRowWrapper : Command
  {
    private readonly IRowWrapper mRowWrapper;
    private readonly VRowWrapperCollection mRowWrapperCollection;

    public CmdNewRowWrapper(VRowWrapperCollection iRowWrapperCollection, IRowWrapper iRowWrapper, ModelCategory iImpacts)
      : base(iRowWrapperCollection, iImpacts)
    {
      mRowWrapperCollection = iRowWrapperCollection;
      mRowWrapper = iRowWrapper;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mRowWrapperCollection == null) return false;
      if (mRowWrapper == null) return false;

      mRowWrapperCollection.Add(mRowWrapper);
      return true;
    }

    public override bool Undo()
    {
      if (mRowWrapperCollection == null) return false;

      mRowWrapperCollection.Remove(mRowWrapper);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      // Direct table rows take this branch and return early, so the link text below applies only
      // to references.
      if (mRowWrapper.IsTableRow())
      {
        Comment = "RowWrapper TableRow '" + mRowWrapper.GetAsTableRow().GetShortName() + "'";
        return;
      }

      Comment = "RowWrapper TableRow-Link ";
      // Example: a reference to row R1 gives RowWrapper TableRow-Link 'R1'. A reference with no
      // resolved row gives RowWrapper TableRow-Link <broken link>.
      if (mRowWrapper.GetAsTableRowRef().HasTableRow())
        Comment = Comment + "'" + mRowWrapper.GetAsTableRowRef().GetTableRow().GetShortName() + "'";
      else
        Comment += "<broken link>";
    }
  }
}
