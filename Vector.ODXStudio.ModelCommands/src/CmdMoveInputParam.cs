/*
 * Moves one input parameter a single position up or down within its collection as an undoable
 * command. Execute performs the chosen direction and Undo performs the opposite one. Both helpers
 * locate the parameter afresh with IndexOf and swap it with its neighbour, so Undo finds the
 * element wherever Execute left it.
 */
using System;
using System.Linq;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdMoveInputParam : Vector.ODXStudio.Patterns.Command
   {
      private readonly bool mMoveUp;
      private readonly VInputParam mInputParam;
      private readonly VInputParamCollection mInputParamCollection;

      public CmdMoveInputParam(VInputParamCollection iInputParamCollection, VInputParam iInputParam, bool iMoveUp, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
         : base(iInputParamCollection, iImpacts)
      {
         mInputParamCollection = iInputParamCollection;
         mInputParam = iInputParam;
         mMoveUp = iMoveUp;
         InitializeComment();
      }

      public override bool Execute()
      {
         // The direction flag chosen at construction picks the helper; Undo uses the mirror helper
         // so a successful move is reversed by one swap back.
         if(mMoveUp)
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
         if(mMoveUp)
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
         CommandName = (mMoveUp)? "Move Up" : "Move Down";
      }

      public override void InitializeComment()
      {
          Comment = "InputParam";
      }

      private bool MoveUp()
      {
         if (mInputParamCollection == null)
         {
            return false;
         }
         if (mInputParam == null)
         {
            return false;
         }
         int lIndex = mInputParamCollection.IndexOf(mInputParam);
         // Index 0 means the parameter is already first and -1 means it is not in the collection;
         // both cases return false with no change.
         if (lIndex <= 0)
         {
            return false;
         }
         // Worked example: for parameters A,B,C with B at index 1, A is saved, index 0 becomes B
         // and index 1 becomes A, giving B,A,C.
         VInputParam lInputParamToSwap = mInputParamCollection[lIndex - 1];

         mInputParamCollection[lIndex - 1] = mInputParam;
         mInputParamCollection[lIndex] = lInputParamToSwap;
         return true;
      }

      private bool MoveDown()
      {
         if (mInputParamCollection == null)
         {
            return false;
         }
         if (mInputParam == null)
         {
            return false;
         }
         int lIndex = mInputParamCollection.IndexOf(mInputParam);
         // The last valid index is Count()-2 because the neighbour at lIndex+1 must exist; with 4
         // parameters, index 3 gives 3 > 2 and is rejected, as is -1 for a missing parameter.
         if (lIndex < 0 || lIndex > mInputParamCollection.Count() - 2)
         {
            return false;
         }
         VInputParam lInputParamToSwap = mInputParamCollection[lIndex + 1];

         mInputParamCollection[lIndex] = lInputParamToSwap;
         mInputParamCollection[lIndex + 1] = mInputParam;
         return true;
      }
   }
}
