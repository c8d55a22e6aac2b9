/*
 * Creates, changes or removes the short label text of a CompuScale or ScaleConstr element as an
 * undoable command. The constructor normalises blank input to null and casts the parent to both
 * supported types. SetShortLabel does the work and returns a copy of the previous label, which
 * Execute keeps for Undo and for the name and comment text built by InitializeComment. For a
 * parent of any other type, Execute and Undo return false.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
   public class CmdSetShortLabel : Command
   {
      private VText mOldShortLabel;
      private readonly string mNewShortLabelContent;
      private readonly VOdxElement mParent;
      private readonly VCompuScale mCompuScale;
      private readonly VScaleConstr mScaleConstr;

      public CmdSetShortLabel(VOdxElement iParent, String iNewShortLabel, ModelCategory iImpacts)
         : base(iParent, iImpacts)
      {
         mParent = iParent;
         // Each cast yields null when the parent is not of that type. SetShortLabel and Undo test
         // mCompuScale first, then mScaleConstr.
         mCompuScale = iParent as VCompuScale;
         mScaleConstr = iParent as VScaleConstr;
         // Empty or whitespace-only input becomes null, so "  " is treated as a request to delete
         // the label rather than store blanks.
         mNewShortLabelContent = String.IsNullOrWhiteSpace(iNewShortLabel) ? null : iNewShortLabel;
      }

      public override bool Execute()
      {
         VText oldShortLabel;
         if (!SetShortLabel(out oldShortLabel))
         {
            return false;
         }

         mOldShortLabel = oldShortLabel;

         // The comment is built only after a successful change, because the old label it reports
         // is known only now.
         InitializeComment();

         return true;
      }

      /// <summary>
      /// Puts back the cloned previous label, or null when there was none. Passing null is the same
      /// call Execute uses to delete a label, so a label that Execute created is removed again.
      /// </summary>
      public override bool Undo()
      {
         if (mCompuScale != null)
         {
            mCompuScale.SetShortLabel(mOldShortLabel);
            return true;
         }

         if (mScaleConstr != null)
         {
            mScaleConstr.SetShortLabel(mOldShortLabel);
            return true;
         }

         return false;
      }

      /// <summary>
      /// Returns true whenever the parent has a supported type, even when nothing changed (no old
      /// label and empty new content). It returns false only for other parent types, and then sets
      /// oldShortLabel to null.
      /// </summary>
      private bool SetShortLabel(out VText oldShortLabel)
      {
         if (mCompuScale != null)
         {
            if (mCompuScale.HasShortLabel())
            {
               // Cloned before editing because the existing label object is changed in place
               // below. Without the copy, Undo would restore the already changed text.
               oldShortLabel = mCompuScale.GetShortLabel().Clone(mCompuScale);

               if (String.IsNullOrEmpty(mNewShortLabelContent))
               {
                  mCompuScale.SetShortLabel(null);
               }
               else
               {
                  mCompuScale.GetShortLabel().SetBaseMember(mNewShortLabelContent);
               }
            }
            else
            {
               oldShortLabel = null;

               if (!String.IsNullOrEmpty(mNewShortLabelContent))
               {
                  // With no label yet, the factory makes a new text element for the short-label
                  // tag. It is filled and attached, and then InitOdxTi is called on the parent.
                  VText newShortLabel = VOdxFactory.Instance().MakeText(mCompuScale, VOdxTagEnum.TAG_SHORT_LABEL);
                  newShortLabel.SetBaseMember(mNewShortLabelContent);

                  mCompuScale.SetShortLabel(newShortLabel);
                  
                  ModelHelpers.OdxTiFactory.InitOdxTi(mParent);
               }
            }

            return true;
         }

         if (mScaleConstr != null)
         {
            if (mScaleConstr.HasShortLabel())
            {
               oldShortLabel = mScaleConstr.GetShortLabel().Clone(mScaleConstr);

               if (String.IsNullOrEmpty(mNewShortLabelContent))
               {
                  mScaleConstr.SetShortLabel(null);
               }
               else
               {
                  mScaleConstr.GetShortLabel().SetBaseMember(mNewShortLabelContent);
               }
            }
            else
            {
               oldShortLabel = null;

               if (!String.IsNullOrEmpty(mNewShortLabelContent))
               {
                  VText newShortLabel = VOdxFactory.Instance().MakeText(mScaleConstr, VOdxTagEnum.TAG_SHORT_LABEL);
                  newShortLabel.SetBaseMember(mNewShortLabelContent);

                  mScaleConstr.SetShortLabel(newShortLabel);
                  
                  ModelHelpers.OdxTiFactory.InitOdxTi(mParent);
               }
            }

            return true;
         }

         oldShortLabel = null;

         return false;
      }

      public override void InitializeCommandName()
      {
         String parentTypeName = "element";

         if (mParent != null)
         {
            if (mParent is VCompuScale)
            {
               parentTypeName = "CompuScale";
            }
            else if (mParent is VScaleConstr)
            {
               parentTypeName = "ScaleConstaint";
            }
         }

         // No old label gives "New" and a null new content gives "Delete"; otherwise the name is
         // "Change". If both are null, the "New" branch wins.
         if (mOldShortLabel == null)
         {
            CommandName = String.Format("New {0}'s ShortLabel", parentTypeName);
         }
         else if (mNewShortLabelContent == null)
         {
            CommandName = String.Format("Delete {0}'s ShortLabel", parentTypeName);
         }
         else
         {
            CommandName = String.Format("Change {0}'s ShortLabel content", parentTypeName);
         }
      }

      public override void InitializeComment()
      {
         InitializeCommandName();

         if (mOldShortLabel == null)
         {
            Comment = mNewShortLabelContent;
         }
         else if (mNewShortLabelContent == null)
         {
            Comment = mOldShortLabel.GetBaseMember();
         }
         else
         {
            Comment = mOldShortLabel.GetBaseMember() + " -> " + mNewShortLabelContent;
         }
      }
   }
}
