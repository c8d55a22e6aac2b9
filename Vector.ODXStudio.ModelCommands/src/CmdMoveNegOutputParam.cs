/*
 * Moves one negative output parameter one step up or down inside its collection as an undoable
 * command. The direction flag is fixed at construction. Execute runs the matching helper and Undo
 * runs the opposite one. Each helper finds the parameter's current index and swaps it with the
 * adjacent entry, returning false when the parameter is absent or already at the boundary in that
 * direction.
 */
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdMoveNegOutputParam : Vector.ODXStudio.Patterns.Command
   {
      private readonly bool mMoveUp;
      private readonly VNegOutputParam mNegOutputParam;
      private readonly VNegOutputParamCollection mNegOutputParamCollection;

      public CmdMoveNegOutputParam(VNegOutputParamCollection iNegOutputParamCollection, VNegOutputParam iNegOutputParam, bool iMoveUp, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iNegOutputParamCollection, iImpacts)
      {
         mNegOutputParamCollection = iNegOutputParamCollection;
         mNegOutputParam = iNegOutputParam;
         mMoveUp = iMoveUp;
         InitializeComment();
      }

      public override bool Execute()
      {
         // Execute and Undo are mirror images: a move up is undone by a move down of the same
         // element and vice versa.
         if (mMoveUp)
         {
            return MoveUp();
         }
         else
         {
            return MoveDown();
         }
      }

      public override bool Undo()
      {
         if (mMoveUp)
         {
            return MoveDown();
         }
         else
         {
            return MoveUp();
         }
      }

      public override void InitializeCommandName()
      {
         CommandName = (mMoveUp) ? "Move Up" : "Move Down";
      }

      public override void InitializeComment()
      {
         Comment = "NegOutputParam";
      }

      private bool MoveUp()
      {
         if (mNegOutputParamCollection == null)
         {
            return false;
         }
         if (mNegOutputParam == null)
         {
            return false;
         }
         int lIndex = mNegOutputParamCollection.IndexOf(mNegOutputParam);
         // A result of 0 (already first) or -1 (not found) stops the move; only indices 1 and
         // above have an upper neighbour to swap with.
         if (lIndex <= 0)
         {
            return false;
         }
         // Worked example: for X,Y,Z moving Z up from index 2, Y is saved, index 1 becomes Z and
         // index 2 becomes Y, giving X,Z,Y.
         VNegOutputParam lNegOutputParamToSwap = mNegOutputParamCollection[lIndex - 1];

         mNegOutputParamCollection[lIndex - 1] = mNegOutputParam;
         mNegOutputParamCollection[lIndex] = lNegOutputParamToSwap;
         return true;
      }

      private bool MoveDown()
      {
         if (mNegOutputParamCollection == null)
         {
            return false;
         }
         if (mNegOutputParam == null)
         {
            return false;
         }
         int lIndex = mNegOutputParamCollection.IndexOf(mNegOutputParam);
         // Count() comes from System.Linq; the test lIndex > Count()-2 rejects the last element,
         // for example index 2 in a three-element collection, since no lower neighbour exists.
         if (lIndex < 0 || lIndex > mNegOutputParamCollection.Count() - 2)
         {
            return false;
         }
         // The neighbour is read before either slot is overwritten so both values survive the two
         // assignments.
         VNegOutputParam lNegOutputParamToSwap = mNegOutputParamCollection[lIndex + 1];

         mNegOutputParamCollection[lIndex] = lNegOutputParamToSwap;
         mNegOutputParamCollection[lIndex + 1] = mNegOutputParam;
         return true;
      }
   }
}
