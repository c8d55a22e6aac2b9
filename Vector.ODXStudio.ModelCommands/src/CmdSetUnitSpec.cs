/*
 * Command that sets, replaces or removes the unit spec of a diag data dictionary spec, a comparam
 * subset or a config data dictionary spec. Execute, Undo and InitializeComment test those three
 * types in the same order, and each type uses its own HasUnitSpec, GetUnitSpec and SetUnitSpec.
 * Execute records the old unit spec only when one is present; otherwise mOldUnitSpec stays null
 * and Undo sets null back. Any other parent type makes Execute and Undo return false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetUnitSpec : Command
    {
        /// <summary>
        /// Stays null when the parent had no unit spec, which both Undo and the comment rely on.
        /// </summary>
        private VUnitSpec mOldUnitSpec;
        private readonly VUnitSpec mNewUnitSpec;

        private readonly VOdxElement mParent;

        public CmdSetUnitSpec(VOdxElement iParent, VUnitSpec iNewUnitSpec, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewUnitSpec = iNewUnitSpec;
        }

        public override bool Execute()
        {
            if (mParent is VDiagDataDictionarySpec)
            {
                // HasUnitSpec guards the read; with no spec present, the old value stays null and
                // InitializeComment reports the change as New.
                if (((VDiagDataDictionarySpec) mParent).HasUnitSpec())
                {
                    mOldUnitSpec = ((VDiagDataDictionarySpec) mParent).GetUnitSpec();
                }

                ((VDiagDataDictionarySpec) mParent).SetUnitSpec(mNewUnitSpec);
            }
            else if (mParent is VComparamSubset)
            {
                if (((VComparamSubset) mParent).HasUnitSpec())
                {
                    mOldUnitSpec = ((VComparamSubset) mParent).GetUnitSpec();
                }

                ((VComparamSubset) mParent).SetUnitSpec(mNewUnitSpec);
            }
            else if (mParent is VConfigDataDictionarySpec)
            {
                if (((VConfigDataDictionarySpec) mParent).HasUnitSpec())
                {
                    mOldUnitSpec = ((VConfigDataDictionarySpec) mParent).GetUnitSpec();
                }

                ((VConfigDataDictionarySpec) mParent).SetUnitSpec(mNewUnitSpec);
            }
            else
            {
                // Unsupported parent type: nothing is read or written and no comment is built.
                return false;
            }

            // Built after the old spec is known, because the verb depends on it.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Writes back the saved spec, or null when there was none, using the same type order
            // as Execute.
            if (mParent is VDiagDataDictionarySpec)
            {
                ((VDiagDataDictionarySpec) mParent).SetUnitSpec(mOldUnitSpec);
            }
            else if (mParent is VComparamSubset)
            {
                ((VComparamSubset) mParent).SetUnitSpec(mOldUnitSpec);
            }
            else if (mParent is VConfigDataDictionarySpec)
            {
                ((VConfigDataDictionarySpec) mParent).SetUnitSpec(mOldUnitSpec);
            }
            else
            {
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
            // No old spec gives New, else no new spec gives Delete, else Change. For example,
            // removing an existing spec from a comparam subset gives "Delete Comparam Subset's"
            // followed by the Unit Spec suffix.
            if (mOldUnitSpec == null)
            {
                Comment = "New ";
            }
            else if (mNewUnitSpec == null)
            {
                Comment = "Delete ";
            }
            else
            {
                Comment = "Change ";
            }
            // An unmatched parent adds no type text, but Execute returns false before reaching the
            // comment for such parents.
            if (mParent is VDiagDataDictionarySpec)
            {
                Comment += "Diag Data Dictionary Spec's ";
            }
            else if (mParent is VComparamSubset)
            {
                Comment += "Comparam Subset's ";
            }
            else if (mParent is VConfigDataDictionarySpec)
            {
                Comment += "Config Data Dictionary Spec's ";
            }

            Comment += " Unit Spec";
        }
    }
}
