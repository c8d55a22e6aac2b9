/*
 * Sets the physical dimension reference of a unit as an undoable command. Execute records the
 * current reference and installs the new one, and Undo writes the recorded one back.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetPhysicalDimensionLink : Command
   {
      private VPhysicalDimensionLink mOldPhysicalDimensionLink;
      private readonly VPhysicalDimensionLink mNewPhysicalDimensionLink;
      private readonly VUnit mParent;

      public CmdSetPhysicalDimensionLink(VUnit iParent, VPhysicalDimensionLink iNewPhysicalDimensionLink, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewPhysicalDimensionLink = iNewPhysicalDimensionLink;
         InitializeComment();
      }

      public override bool Execute()
      {
         // Recorded just before the change so Undo puts back the reference that was in place when
         // the command ran, not the one present at construction.
         mOldPhysicalDimensionLink = mParent.GetPhysicalDimensionRef();

         mParent.SetPhysicalDimensionRef(mNewPhysicalDimensionLink);

         return true;
      }

      public override bool Undo()
      {
         mParent.SetPhysicalDimensionRef(mOldPhysicalDimensionLink);
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of referenced Physical Dimension";
      }

      public override void InitializeComment()
      {
         Comment = String.Empty;
      }
   }
}
