/*
 * Adds one physical segment to a segment collection as an undoable command. Execute appends the
 * segment once both references are present, and Undo removes it. Unlike the fixed-text commands,
 * the comment includes the segment's name as produced by ModelHelpers.GetLongShortName, wrapped in
 * single quotes.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewPhysSegment : Command
  {
    private readonly VPhysSegment mPhysSegment;
    private readonly VPhysSegmentCollection mPhysSegmentCollection;

    public CmdNewPhysSegment(VPhysSegmentCollection iPhysSegmentCollection, VPhysSegment iPhysSegment, ModelCategory iImpacts)
      : base(iPhysSegmentCollection, iImpacts)
    {
      mPhysSegmentCollection = iPhysSegmentCollection;
      mPhysSegment = iPhysSegment;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mPhysSegmentCollection == null) return false;
      if (mPhysSegment == null) return false;

      mPhysSegmentCollection.Add(mPhysSegment);
      return true;
    }

    public override bool Undo()
    {
      if (mPhysSegmentCollection == null) return false;

      mPhysSegmentCollection.Remove(mPhysSegment);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      // The name is read once, at construction. Example: if the helper returns Seg1, the comment
      // reads PhysSegment 'Seg1'. A later rename does not change it.
      Comment = "PhysSegment '" + ModelHelpers.GetLongShortName(mPhysSegment) + "'";
    }
  }
}
