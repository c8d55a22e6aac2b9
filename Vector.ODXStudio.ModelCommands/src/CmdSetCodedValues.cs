/*
 * Replaces the list of coded values on an NRC constant as an undoable command. The caller sets
 * NewCodedValues after construction. Execute then keeps the current values in a separate
 * collection, clears the constant's list and refills it from NewCodedValues. Undo clears the list
 * again and refills it from the kept collection.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetCodedValues : Vector.ODXStudio.Patterns.Command
   {
      private VStringCollection mOldCodedValues;
      private VStringCollection mNewCodedValues;
      private VNrcConst mNrcConst;

      /// <summary>
      /// Must be assigned before Execute runs, since Execute enumerates it with foreach.
      /// </summary>
      public VStringCollection NewCodedValues
      {
          get {return mNewCodedValues;}
          set {mNewCodedValues = value;}
      }

      public VNrcConst NrcConst
      {
          get {return mNrcConst;}
      }

      public CmdSetCodedValues(VNrcConst iNrcConst, Vector.ODXStudio.Patterns.ModelCategory iImpacts)
          : base(iNrcConst, iImpacts)
      {
          mNrcConst = iNrcConst;
      }

      public override bool Execute()
      {
          if (mNrcConst != null)
          {

              // Built before the Clear below so that Undo has the prior values to replay; the
              // constant itself is passed as the second argument.
              mOldCodedValues = new VStringCollection(mNrcConst.CodedValues(), NrcConst);
              mNrcConst.CodedValues().Clear();
              foreach(string lNewCodedValue in NewCodedValues)
              {
                mNrcConst.CodedValues().Add(lNewCodedValue);
              }
          }
          else
          {
            return false;
          }

         InitializeComment();
         return true;
      }

      public override bool Undo()
      {
          // Undo needs the collection Execute built; without a prior Execute it returns false and
          // leaves the values as they are.
          if (mNrcConst != null && mOldCodedValues != null)
          {
              mNrcConst.CodedValues().Clear();
              foreach (string lOldCodedValue in mOldCodedValues)
              {
                  mNrcConst.CodedValues().Add(lOldCodedValue);
              }
          }
          else
          {
            return false;
          }
         return true;
      }

      public override void InitializeCommandName()
      {
         CommandName = "Setting of Coded Values";
      }

      /// <summary>
      /// Leaves Comment as set by the base class; no text is built for this command.
      /// </summary>
      public override void InitializeComment()
      {
      }
   }
}
