/*
 * Undoable command that sets, adds or removes a double value V. The target is either an index in a
 * double collection or the single V of a compu constant, compu default value or compu inverse
 * value. The four constructors choose between an indexed collection and a single-value target, and
 * between a new value and a removal. Execute dispatches on the index and the parent's runtime type
 * and records whether a value existed before and what it was. Undo uses those records to restore
 * the earlier state. The name and comment are rebuilt in the constructor and after each Execute
 * and Undo.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetV : Command
   {
      private double mOldV;
      private readonly double mNewV;
      /// <summary>
      /// True for the constructors that take no value; the command then removes the collection
      /// entry or resets V.
      /// </summary>
      private readonly bool mNewEmptyValue;

      /// <summary>
      /// Set by Execute to true when there was no value before, either because the index was one
      /// past the end or because the element had no V.
      /// </summary>
      private bool mOldEmptyValue;

      private readonly VOdxElement mParent;
      /// <summary>
      /// -1 marks a single-value target, and the collection branch runs only for an index of 0 or
      /// more.
      /// </summary>
      private readonly int mIndex = -1;

      public CmdSetV(VDoubleCollection iParent, double iNewV, int iIndex, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewV = iNewV;
         mIndex = iIndex;
         mNewEmptyValue = false;

         // Built here so that the texts exist before Execute; mOldEmptyValue is still false at
         // this point, so the name starts with "Delete " or "Change ".
         InitializeComment();
      }

      public CmdSetV(VDoubleCollection iParent, int iIndex, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mIndex = iIndex;
         mNewEmptyValue = true;

         InitializeComment();
      }

      public CmdSetV(VOdxElement iParent, double iNewV, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewV = iNewV;
         mIndex = -1;
         mNewEmptyValue = false;

         InitializeComment();
      }

      public CmdSetV(VOdxElement iParent, ModelCategory iImpacts) : base(iParent, iImpacts)
      {
         mParent = iParent;
         mIndex = -1;
         mNewEmptyValue = true;

         InitializeComment();
      }

      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }

         // A non-negative index on a collection parent is handled here, and every other
         // combination falls through to the type checks below.
         if (mIndex > -1 && mParent is VDoubleCollection)
         {
            VDoubleCollection lParent = (VDoubleCollection) mParent;

            // An index beyond Count is rejected and an index equal to Count appends. With three
            // values, index 3 adds mNewV as the fourth value and marks the old side empty, while
            // index 4 returns false.
            if (lParent.Count() < mIndex)
            {
               return false;
            }

            if (lParent.Count() == mIndex)
            {
               mOldEmptyValue = true;
               lParent.Add(mNewV);
            }
            else
            {
               // For an index inside the collection, the existing value is kept for Undo and then
               // overwritten or removed. A removal shifts every later element down by one.
               mOldEmptyValue = false;
               mOldV = lParent[mIndex];
               if (!mNewEmptyValue)
               {
                  lParent[mIndex] = mNewV;
               }
               else
               {
                  lParent.RemoveAt(mIndex);
               }
            }
         }
         else if (mParent is VCompuConst)
         {
            VCompuConst lCompuConst = (VCompuConst) mParent;

            // Presence is recorded alongside the value so that Undo can choose between ResetV and
            // SetV.
            mOldEmptyValue = !lCompuConst.HasV();
            mOldV = lCompuConst.GetV();

            if (!mNewEmptyValue)
            {
               lCompuConst.SetV(mNewV);
            }
            else
            {
               lCompuConst.ResetV();
            }
         }
         else if (mParent is VCompuDefaultValue)
         {
            VCompuDefaultValue lCompuDefaultValue = (VCompuDefaultValue) mParent;

            mOldEmptyValue = !lCompuDefaultValue.HasV();
            mOldV = lCompuDefaultValue.GetV();

            if (!mNewEmptyValue)
            {
               lCompuDefaultValue.SetV(mNewV);
            }
            else
            {
               lCompuDefaultValue.ResetV();
            }
         }
         else if (mParent is VCompuInverseValue)
         {
            VCompuInverseValue lCompuInverseValue = (VCompuInverseValue) mParent;

            mOldEmptyValue = true;

            mOldEmptyValue = !lCompuInverseValue.HasV();
            mOldV = lCompuInverseValue.GetV();

            if (!mNewEmptyValue)
            {
               lCompuInverseValue.SetV(mNewV);
            }
            else
            {
               lCompuInverseValue.ResetV();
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
         if (mParent == null)
         {
            return false;
         }

         if (mIndex > -1 && mParent is VDoubleCollection)
         {
            VDoubleCollection lParent = (VDoubleCollection) mParent;

            // Reverses the three Execute cases in turn. An appended value is removed at the same
            // index, an overwritten one is written back, and a removed one is inserted again at
            // its old index, which restores the original order.
            if (mOldEmptyValue)
            {
               lParent.RemoveAt(mIndex);
            }
            else if (!mNewEmptyValue)
            {
               lParent[mIndex] = mOldV;
            }
            else
            {
               lParent.Insert(mIndex, mOldV);
            }
         }
         else if (mParent is VCompuConst)
         {
            VCompuConst lCompuConst = (VCompuConst) mParent;

            if (mOldEmptyValue)
            {
               lCompuConst.ResetV();
            }
            else
            {
               lCompuConst.SetV(mOldV);
            }
         }
         else if (mParent is VCompuDefaultValue)
         {
            VCompuDefaultValue lCompuDefaultValue = (VCompuDefaultValue) mParent;

            if (mOldEmptyValue)
            {
               lCompuDefaultValue.ResetV();
            }
            else
            {
               lCompuDefaultValue.SetV(mOldV);
            }
         }
         else if (mParent is VCompuInverseValue)
         {
            VCompuInverseValue lCompuInverseValue = (VCompuInverseValue) mParent;

            if (mOldEmptyValue)
            {
               lCompuInverseValue.ResetV();
            }
            else
            {
               lCompuInverseValue.SetV(mOldV);
            }
         }
         else
         {
            return false;
         }

         // The name and comment are rebuilt from the recorded flags and values, just as after
         // Execute.
         InitializeComment();
         return true;
      }

      public override void InitializeCommandName()
      {
         // preset value
         if (mOldEmptyValue)
         {
            CommandName = "New ";
         }
         else if (mNewEmptyValue)
         {
            CommandName = "Delete ";
         }
         else
         {
            CommandName = "Change ";
         }

         // With a null parent, only the prefix is set.
         if (mParent != null)
         {
            if (mParent is VDoubleCollection)
            {
               // The collection's ODX tag picks the label; for example, a change at index 2 in a
               // NUMERATOR collection gives "Change Numerator's V2 ".
               if (mParent.GetOdxTag().Equals(VOdxTagEnum.NUMERATOR))
               {
                  CommandName += "Numerator's V" + mIndex + " ";
               }
               else if (mParent.GetOdxTag().Equals(VOdxTagEnum.DENOMINATOR))
               {
                  CommandName += "Denominator's V" + mIndex + " ";
               }
               else
               {
                  CommandName += "DoubleCollection's V" + mIndex + " ";
               }
            }

            else if (mParent is VCompuConst)
            {
               CommandName += "CompuConst's Value V ";
            }
            else if (mParent is VCompuDefaultValue)
            {
               CommandName += "CompuDefaultValue's Value V ";
            }
            else if (mParent is VCompuInverseValue)
            {
               CommandName += "CompuInverseValue's Value V ";
            }
         }
      }

      public override void InitializeComment()
      {
         InitializeCommandName();

         // Follows the same case order as the name: only the new value, only the old one, or for
         // example old 3 and new 4 giving "3 -> 4".
         if (mOldEmptyValue)
         {
            Comment = mNewV.ToString();
         }
         else if (mNewEmptyValue)
         {
            Comment = mOldV.ToString();
         }
         else
         {
            Comment = mOldV + " -> " + mNewV;
         }
      }
   }
}
