/*
 * Changes the base data type of a physical type as an undoable command, with a comment showing the
 * old and new type names.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPhysicalDataType : Command
    {
        private readonly VPhysicalType.VPhysicalDataType mOldPhysicalDataType;
        private readonly VPhysicalType.VPhysicalDataType mNewPhysicalDataType;
        private readonly VPhysicalType mParent;

        public CmdSetPhysicalDataType(VPhysicalType iParent, VPhysicalType.VPhysicalDataType iNewPhysicalDataType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewPhysicalDataType = iNewPhysicalDataType;
            // Captured in the constructor, not in Execute, so Undo restores the type the element
            // had when the command was built, even if it changed in between.
            mOldPhysicalDataType = mParent.GetBaseDataType();
            InitializeComment();
        }

        public override bool Execute()
        {
            mParent.SetBaseDataType(mNewPhysicalDataType);
            return true;
        }

        public override bool Undo()
        {
            mParent.SetBaseDataType(mOldPhysicalDataType);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Physical Data Type";
        }

        public override void InitializeComment()
        {
            // UNDEFINED is shown as "<no>" instead of being passed to the enum mapper; for
            // example, UNDEFINED changed to a defined type gives "<no>->" followed by that type's
            // mapped name.
            string Old = (mOldPhysicalDataType == VPhysicalType.VPhysicalDataType.UNDEFINED) ? "<no>" :
                VEnumMapper.Instance().GetPhysicalDataTypeStr(mOldPhysicalDataType);
            string New = (mNewPhysicalDataType == VPhysicalType.VPhysicalDataType.UNDEFINED) ? "<no>" :
                VEnumMapper.Instance().GetPhysicalDataTypeStr(mNewPhysicalDataType);
            Comment = Old + "->" + New;
        }
    }
}
