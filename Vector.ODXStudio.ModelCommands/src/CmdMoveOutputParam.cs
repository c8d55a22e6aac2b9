/*
 * Moves one output parameter up or down by one position in its collection as an undoable command.
 * Execute applies the direction given at construction and Undo applies the reverse. Each helper
 * looks the parameter up by IndexOf at call time and swaps it with the adjacent slot, so no index
 * is stored between Execute and Undo.
 */
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdMoveOutputParam : Vector.ODXStudio.Patterns.Command
   {
      private readonly bool mMoveUp;
      private readonly VOutputParam mOutputParam;
      private readonly VOutputParamCollection mOutputParamCollection;

      public CmdMoveOutputParam(VOutputParamCollection iOutputParamCollection, VOutputParam iOutputParam, bool iMoveUp, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iOutputParamCollection, iImpacts)
      {
         mOutputParamCollection = iOutputParamCollection;
         mOutputParam = iOutputParam;
         mMoveUp = iMoveUp;
         InitializeComment();
      }

      public override bool Execute()
      {
         // The stored flag decides the helper here; Undo calls the other helper to swap the
         // element back.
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
         Comment = "OutputParam";
      }

      private bool MoveUp()
      {
         if (mOutputParamCollection == null)
         {
            return false;
         }
         if (mOutputParam == null)
         {
            return false;
         }
         int lIndex = mOutputParamCollection.IndexOf(mOutputParam);
         // Returns false when the parameter is first (index 0) or missing (-1), leaving the
         // collection untouched.
         if (lIndex <= 0)
         {
            return false;
         }
         // Worked example: P,Q,R with R at index 2 moving up saves Q, writes R to index 1 and Q to
         // index 2, giving P,R,Q.
         VOutputParam lOutputParamToSwap = mOutputParamCollection[lIndex - 1];

         mOutputParamCollection[lIndex - 1] = mOutputParam;
         mOutputParamCollection[lIndex] = lOutputParamToSwap;
         return true;
      }

      private bool MoveDown()
      {
         if (mOutputParamCollection == null)
         {
            return false;
         }
         if (mOutputParam == null)
         {
            return false;
         }
         int lIndex = mOutputParamCollection.IndexOf(mOutputParam);
         // The rejected range is below 0 or above Count()-2; with two parameters only index 0 may
         // move down, since index 1 is already last.
         if (lIndex < 0 || lIndex > mOutputParamCollection.Count() - 2)
         {
            return false;
         }
         VOutputParam lOutputParamToSwap = mOutputParamCollection[lIndex + 1];

         mOutputParamCollection[lIndex] = lOutputParamToSwap;
         mOutputParamCollection[lIndex + 1] = mOutputParam;
         return true;
      }
   }
}
