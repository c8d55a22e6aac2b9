/*
 * Undoable command that changes the display radix of a physical type. Execute saves the current
 * radix, sets the new one and builds an old->new comment. Undo sets the saved radix back. Neither
 * method checks the parent for null.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetRadix : Command
    {
        #region Fields

        private VPhysicalType.VRadix mOldRadix;
        private readonly VPhysicalType.VRadix mNewRadix;
        private readonly VPhysicalType mParent;

        #endregion

        #region Methods

        public CmdSetRadix(VPhysicalType iParent, VPhysicalType.VRadix iNewRadix, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewRadix = iNewRadix;
        }

        public override bool Execute()
        {
            mOldRadix = mParent.GetDisplayRadix();
            mParent.SetDisplayRadix(mNewRadix);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            mParent.SetDisplayRadix(mOldRadix);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Display Radix";
        }

        public override void InitializeComment()
        {
            // The NO value is shown as "<no>" instead of going through the enum mapper, so a
            // change away from NO produces a comment starting "<no>->".
            string oldRadixAsString = mOldRadix.Equals(VPhysicalType.VRadix.NO) ? "<no>" : VEnumMapper.Instance().GetRadixStr(mOldRadix);
            string newRadixAsString = mNewRadix.Equals(VPhysicalType.VRadix.NO) ? "<no>" : VEnumMapper.Instance().GetRadixStr(mNewRadix);
            Comment = oldRadixAsString + "->" + newRadixAsString;
        }

        #endregion
    }
}
