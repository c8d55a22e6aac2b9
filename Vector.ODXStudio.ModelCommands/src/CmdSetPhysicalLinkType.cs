/*
 * Undoable command that sets the physical link type string on a VPhysicalVehicleLink or a
 * VProtStack. Execute checks the parent's runtime type, records the old type string and writes the
 * new one. Undo checks the type the same way and writes the recorded string back. Any other parent
 * type makes both methods return false. The command name and the old->new comment are built only
 * after Execute, because the old value is not known before then.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPhysicalLinkType : Command
    {
        public CmdSetPhysicalLinkType(VQualified iParent, string iNewType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            // The parent is kept as VQualified so that either supported element kind can be passed
            // in. The actual kind is decided by the type tests in each method.
            mParent = iParent;
            mNewType = iNewType;
        }

        public override bool Execute()
        {
            if (mParent is VPhysicalVehicleLink)
            {
                // The previous value is captured before it is overwritten, because Undo has no
                // other source for it.
                mOldType = ((VPhysicalVehicleLink)mParent).GetType();
                ((VPhysicalVehicleLink)mParent).SetType(mNewType);
            }
            else if (mParent is VProtStack)
            {
                mOldType = ((VProtStack)mParent).GetPhysicalLinkType();
                ((VProtStack)mParent).SetPhysicalLinkType(mNewType);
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
            if (mParent is VPhysicalVehicleLink)
            {
                ((VPhysicalVehicleLink)mParent).SetType(mOldType);
            }
            else if (mParent is VProtStack)
            {
                ((VProtStack)mParent).SetPhysicalLinkType(mOldType);
            }
            else
            {
                return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            if (mParent is VPhysicalVehicleLink)
            {
                CommandName = "Setting of PhysicalVehicleLink's '" + ModelHelpers.GetLongShortName(mParent) + "' Physical Link Type";
            }
            else if (mParent is VProtStack)
            {
                CommandName = "Setting of ProtStack's '" + ModelHelpers.GetLongShortName(mParent) + "' Physical Link Type";
            }
            else
            {
                CommandName = "Setting of '" + ModelHelpers.GetLongShortName(mParent) + "' Physical Link Type";
            }
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            // Example: changing from "A" to "B" gives the comment "A->B".
            Comment = mOldType + "->" + mNewType;
        }

        private readonly VQualified mParent;

        /// <summary>
        /// Starts empty and is filled by Execute. Undo restores whatever Execute stored here.
        /// </summary>
        private string mOldType = string.Empty;
        private readonly string mNewType = string.Empty;
    }
}
