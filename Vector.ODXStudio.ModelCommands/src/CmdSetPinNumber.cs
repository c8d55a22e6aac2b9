/*
 * Undoable command that changes the number of a vehicle connector pin. Execute records the
 * previous number, applies the new one and then builds a comment from both, so the comment only
 * means something after Execute. Undo restores the recorded number.
 */
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetPinNumber : Command
    {
        #region Fields

        private uint mOldPinNumber;
        private readonly uint mNewPinNumber;
        private readonly VVehicleConnectorPin mParent;

        #endregion

        #region Methods

        public CmdSetPinNumber(VVehicleConnectorPin iParent, uint iNewPinNumber, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewPinNumber = iNewPinNumber;
        }

        public override bool Execute()
        {
            // A null pin fails the command before any state is captured.
            if (null == mParent)
            {
                return false;
            }

            mOldPinNumber = mParent.GetPinNumber();
            mParent.SetPinNumber(mNewPinNumber);
            
            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            mParent.SetPinNumber(mOldPinNumber);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Pin Number";
        }

        public override void InitializeComment()
        {
            // Changing pin 3 to 7 yields the comment "3->7".
            Comment = mOldPinNumber + "->" + mNewPinNumber;
        }

        #endregion
    }
}
