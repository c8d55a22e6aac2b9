/*
 * Sets one SI base-unit exponent of a physical dimension as an undoable command. The exponent can
 * be length, mass, current, luminous intensity, time, temperature or molar amount, selected by the
 * tag passed at construction. Execute and Undo each switch on that tag, and an exponent of 0 is
 * applied by resetting instead of storing it. The previous exponent is read at Execute time, with
 * an absent value read as 0, so Undo can reset or set it again.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetSiExponent : Command
   {
      /// <summary>
      /// Holds 0 both for an explicit zero and for an exponent that was not set, so Undo treats the
      /// two cases the same and resets.
      /// </summary>
      private Int32 mOldSiExponent;
      private readonly Int32 mNewSiExponent;
      private readonly VPhysicalDimension mParent;
      /// <summary>
      /// Selects which exponent is handled. Tags outside the seven handled ones make Execute and
      /// Undo return false without touching the dimension, and leave the name without an exponent
      /// word.
      /// </summary>
      private readonly VOdxTagEnum mOdxTagEnum;

      public CmdSetSiExponent(VPhysicalDimension iParent, Int32 iNewSiExponent, VOdxTagEnum iOdxTagEnum, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         mNewSiExponent = iNewSiExponent;
         mOdxTagEnum = iOdxTagEnum;
      }

      public override bool Execute()
      {
         if (mParent == null)
         {
            return false;
         }

         switch (mOdxTagEnum)
         {
            case VOdxTagEnum.TAG_L:
               // Example: with no length exponent set and a new value of 2, the old value is taken
               // as 0 and the exponent is set to 2. Undo then sees 0 and resets it.
               mOldSiExponent = mParent.HasLengthExp() ? mParent.GetLengthExp() : 0;

               // A new exponent of 0 is applied by resetting rather than storing 0. This matches
               // how an absent exponent is read back as 0 above.
               if (mNewSiExponent == 0)
               {
                  mParent.ResetLengthExp();
               }
               else
               {
                  mParent.SetLengthExp(mNewSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_M:
               mOldSiExponent = mParent.HasMassExp() ? mParent.GetMassExp() : 0;

               if (mNewSiExponent == 0)
               {
                  mParent.ResetMassExp();
               }
               else
               {
                  mParent.SetMassExp(mNewSiExponent);
               }
               
               break;
            case VOdxTagEnum.TAG_I:
               mOldSiExponent = mParent.HasCurrentExp() ? mParent.GetCurrentExp() : 0;

               if (mNewSiExponent == 0)
               {
                  mParent.ResetCurrentExp();
               }
               else
               {
                  mParent.SetCurrentExp(mNewSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_J:
               mOldSiExponent = mParent.HasLuminousIntensityExp() ? mParent.GetLuminousIntensityExp() : 0;

               if (mNewSiExponent == 0)
               {
                  mParent.ResetLuminousIntensityExp();
               }
               else
               {
                  mParent.SetLuminousIntensityExp(mNewSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_T:
               mOldSiExponent = mParent.HasTimeExp() ? mParent.GetTimeExp() : 0;

               if (mNewSiExponent == 0)
               {
                  mParent.ResetTimeExp();
               }
               else
               {
                  mParent.SetTimeExp(mNewSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_THETA:
               mOldSiExponent = mParent.HasTemperatureExp() ? mParent.GetTemperatureExp() : 0;

               if (mNewSiExponent == 0)
               {
                  mParent.ResetTemperatureExp();
               }
               else
               {
                  mParent.SetTemperatureExp(mNewSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_N:
               mOldSiExponent = mParent.HasMolarAmountExp() ? mParent.GetMolarAmountExp() : 0;

               if (mNewSiExponent == 0)
               {
                  mParent.ResetMolarAmountExp();
               }
               else
               {
                  mParent.SetMolarAmountExp(mNewSiExponent);
               }
               break;
            default:
               return false;
         }

         // Only reached for a handled tag, so the name and comment are not rebuilt when Execute
         // fails.
         InitializeComment();

         return true;
      }

      /// <summary>
      /// Mirrors Execute on the same tag: a recorded old value of 0 leads to a reset, and any other
      /// value is set again.
      /// </summary>
      public override bool Undo()
      {
         if (mParent == null) {
            return false;
         }

         switch (mOdxTagEnum)
         {
            case VOdxTagEnum.TAG_L:
               // Example: if Execute replaced an old length exponent of -1 with 3, this branch
               // sets -1 back.
               if (mOldSiExponent == 0)
               {
                  mParent.ResetLengthExp();
               }
               else
               {
                  mParent.SetLengthExp(mOldSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_M:
               if (mOldSiExponent == 0)
               {
                  mParent.ResetMassExp();
               }
               else
               {
                  mParent.SetMassExp(mOldSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_I:
               if (mOldSiExponent == 0)
               {
                  mParent.ResetCurrentExp();
               }
               else
               {
                  mParent.SetCurrentExp(mOldSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_J:
               if (mOldSiExponent == 0)
               {
                  mParent.ResetLuminousIntensityExp();
               }
               else
               {
                  mParent.SetLuminousIntensityExp(mOldSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_T:
               if (mOldSiExponent == 0)
               {
                  mParent.ResetTimeExp();
               }
               else
               {
                  mParent.SetTimeExp(mOldSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_THETA:
               if (mOldSiExponent == 0)
               {
                  mParent.ResetTemperatureExp();
               }
               else
               {
                  mParent.SetTemperatureExp(mOldSiExponent);
               }
               break;
            case VOdxTagEnum.TAG_N:
               if (mOldSiExponent == 0)
               {
                  mParent.ResetMolarAmountExp();
               }
               else
               {
                  mParent.SetMolarAmountExp(mOldSiExponent);
               }
               break;
            default:
               return false;
         }

         return true;
      }
      
      /// <summary>
      /// The name combines the dimension's long or short name from ModelHelpers with the exponent
      /// word for the tag.
      /// </summary>
      public override void InitializeCommandName()
      {
         CommandName = "Setting of physical dimension's ";
         CommandName += "'" + ModelHelpers.GetLongShortName(mParent) + "' ";

         switch (mOdxTagEnum)
         {
            case VOdxTagEnum.TAG_L:
               CommandName += "length exponent";
               break;
            case VOdxTagEnum.TAG_M:
               CommandName += "mass exponent";
               break;
            case VOdxTagEnum.TAG_I:
               CommandName += "current exponent";
               break;
            case VOdxTagEnum.TAG_J:
               CommandName += "luminous intensity exponent";
               break;
            case VOdxTagEnum.TAG_T:
               CommandName += "time exponent";
               break;
            case VOdxTagEnum.TAG_THETA:
               CommandName += "temperature exponent";
               break;
            case VOdxTagEnum.TAG_N:
               CommandName += "molar amount exponent";
               break;
         }
      }

      /// <summary>
      /// Also rebuilds the name. Because it is called from Execute, the text reads old-&gt;new,
      /// e.g. "0-&gt;2" when a length exponent of 2 is first added.
      /// </summary>
      public override void InitializeComment()
      {
         InitializeCommandName();
         Comment = mOldSiExponent + "->" + mNewSiExponent;
      }
   }
}
