/*
 * Sets, replaces or clears the dynamic defined spec of a base variant or an ECU variant, the only
 * two parent types handled. Execute remembers the parent's existing spec, if it has one, before
 * writing the new one, and Undo writes that remembered spec back. For any other parent, both
 * methods return false and change nothing.
 */
using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDynDefinedSpec : Command
    {
        private VDynDefinedSpec mOldDynDefinedSpec;
        private readonly VDynDefinedSpec mNewDynDefinedSpec;
        private readonly VQualified mParent;

        public CmdSetDynDefinedSpec(VQualified iParent, VDynDefinedSpec iNewDynDefinedSpec, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDynDefinedSpec = iNewDynDefinedSpec;
        }

        public override bool Execute()
        {
            if (mParent is VBaseVariant)
            {
                // The old spec is read only when one exists. A parent without a spec leaves the
                // remembered value null, so Undo clears the spec again.
                if (((VBaseVariant)mParent).HasDynDefinedSpec())
                {
                    mOldDynDefinedSpec = ((VBaseVariant)mParent).GetDynDefinedSpec();
                }
                ((VBaseVariant)mParent).SetDynDefinedSpec(mNewDynDefinedSpec);
            }
            else if (mParent is VEcuVariant)
            {
                if (((VEcuVariant)mParent).HasDynDefinedSpec())
                {
                    mOldDynDefinedSpec = ((VEcuVariant)mParent).GetDynDefinedSpec();
                }
                ((VEcuVariant)mParent).SetDynDefinedSpec(mNewDynDefinedSpec);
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
            if (mParent is VBaseVariant)
            {
                ((VBaseVariant)mParent).SetDynDefinedSpec(mOldDynDefinedSpec);
            }
            else if (mParent is VEcuVariant)
            {
                ((VEcuVariant)mParent).SetDynDefinedSpec(mOldDynDefinedSpec);
            }
            else
            {
                return false;
            }
            return true;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "Set";
        }

        public override void InitializeComment()
        {
            // A null old spec yields "New", a null new spec with an old one yields "Delete", and
            // two specs yield "Change". When both are null, the first branch wins.
            if (mOldDynDefinedSpec == null)
            {
                Comment = "New ";
            } 
            else if (mNewDynDefinedSpec == null)
            {
                Comment = "Delete ";
            }
            else
            {
                Comment = "Change ";
            }
            
            // The parent's name is added only when the parent is a diag layer; otherwise the text
            // is just the action word followed by "Dynamic Def Spec".
            if(mParent is VDiagLayer)
            {
                Comment += "Diag Layer's '" + ModelHelpers.GetLongShortName(mParent) + "' ";
            }

            Comment += " Dynamic Def Spec";
        }
    }
}
