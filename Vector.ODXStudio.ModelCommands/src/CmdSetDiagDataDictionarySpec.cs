/*
 * Undoable command that replaces the diag data dictionary spec held by a diag layer or a multiple
 * ECU job spec. Execute saves the parent's current spec, but only when the parent reports having
 * one, and then installs the new spec. Undo writes the saved value back, so it relies on Execute
 * having run first on the same instance. Any other parent type makes both methods return false
 * without touching the model. The undo comment is built at the end of Execute because its wording
 * depends on whether an old spec was captured.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDiagDataDictionarySpec : Command
    {
        /// <summary>
        /// Not readonly because Execute fills it; it stays null when the parent had no spec, and
        /// Undo then sets null back.
        /// </summary>
        private VDiagDataDictionarySpec mOldDiagDataDictionarySpec;
        private readonly VDiagDataDictionarySpec mNewDiagDataDictionarySpec;
        private readonly VQualified mParent;

        public CmdSetDiagDataDictionarySpec(VQualified iParent, VDiagDataDictionarySpec iNewDiagDataDictionarySpec, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDiagDataDictionarySpec = iNewDiagDataDictionarySpec;
        }

        public override bool Execute()
        {
            if (mParent is VDiagLayer)
            {
                if (((VDiagLayer)mParent).HasDiagDataDictionarySpec())
                {
                    // Read before the setter below so Undo has the previous value to restore.
                    mOldDiagDataDictionarySpec = ((VDiagLayer)mParent).GetDiagDataDictionarySpec();
                }
                ((VDiagLayer)mParent).SetDiagDataDictionarySpec(mNewDiagDataDictionarySpec);
            }
            else if (mParent is VMultipleEcuJobSpec)
            {
                if (((VMultipleEcuJobSpec)mParent).HasDiagDataDictionarySpec())
                {
                    mOldDiagDataDictionarySpec = ((VMultipleEcuJobSpec)mParent).GetDiagDataDictionarySpec();
                }
                ((VMultipleEcuJobSpec)mParent).SetDiagDataDictionarySpec(mNewDiagDataDictionarySpec);
            }
            else
            {
                // Unsupported parent: nothing was changed and no comment is built.
                return false;
            }

            // Built here rather than in the constructor because the wording needs
            // mOldDiagDataDictionarySpec, which only exists after the lines above.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VDiagLayer)
            {
                ((VDiagLayer)mParent).SetDiagDataDictionarySpec(mOldDiagDataDictionarySpec);
            }
            else if (mParent is VMultipleEcuJobSpec)
            {
                ((VMultipleEcuJobSpec)mParent).SetDiagDataDictionarySpec(mOldDiagDataDictionarySpec);
            }
            else
            {
                // Mirrors Execute: only the two supported parent types can be restored.
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Set";
        }

        public override void InitializeComment()
        {
            // The old value is tested first, so a missing old spec always reads "New", even when
            // the new spec is null too; an existing old spec with a null new one reads "Delete".
            if (mOldDiagDataDictionarySpec == null)
            {
                Comment = "New ";
            }
            else if (mNewDiagDataDictionarySpec == null)
            {
                 Comment = "Delete ";
            }
            else
            {
                Comment = "Change ";
            }

            if (mParent is VDiagLayer)
            {
                // Example: changing the spec of a diag layer gives "Change Diag Layer's '<name>' "
                // with the name from ModelHelpers.GetLongShortName, and the suffix is appended
                // after it.
                Comment += "Diag Layer's '" + ModelHelpers.GetLongShortName(mParent) + "' ";
            }
            else if (mParent is VMultipleEcuJobSpec)
            {
                Comment += "Multiple Ecu Job Spec's '" + ModelHelpers.GetLongShortName(mParent) + "' ";
            }
            Comment += " Diag Data Dictionary Spec";
        }

    }
}
