/*
 * Undoable command that changes the type of a vehicle connector pin. Execute refuses a null pin,
 * saves the pin's current type, sets the new one and builds an old->new comment. Undo sets the
 * saved type back.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPinType : Command
    {
        #region Fields

        private VVehicleConnectorPin.VPinType mOldPinType;
        private readonly VVehicleConnectorPin.VPinType mNewPinType;
        private readonly VVehicleConnectorPin mParent;

        #endregion

        #region Methods

        public CmdSetPinType(VVehicleConnectorPin iParent, VVehicleConnectorPin.VPinType iNewPinType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewPinType = iNewPinType;
        }

        public override bool Execute()
        {
            if (null == mParent)
            {
                return false;
            }

            // GetType here is the pin's own accessor returning a VPinType, and that value is what
            // Undo restores.
            mOldPinType = mParent.GetType();
            mParent.SetType(mNewPinType);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            mParent.SetType(mOldPinType);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Pin Type";
        }

        public override void InitializeComment()
        {
            // Both enum values are turned into display text through the shared enum mapper, giving
            // a comment of the form old->new.
            Comment = VEnumMapper.Instance().GetPinTypeStr(mOldPinType) + "->" + VEnumMapper.Instance().GetPinTypeStr(mNewPinType);
        }

        #endregion
    }
}
