/*
 * Replaces a VCompuMethod's COMPU-INTERNAL-TO-PHYS with a given one and puts the previous one back
 * on undo. The name and comment are built in the constructor, before Execute has captured the old
 * value, and Execute does not rebuild them. As a result the New/Delete/Change choice is made while
 * the old value is still null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of set the COMPU-INTERNAL-TO-PHYS of a COMPU-METHOD
    /// </summary>
    public class CmdSetCompuInternalToPhys : Command
    {
        #region Nested Types

        #region Op_Data

        private VCompuInternalToPhys mOldCompuInternalToPhys;
        private readonly VCompuInternalToPhys mNewCompuInternalToPhys;

        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        /// The compu method whose conversion is swapped; the same object is also handed to the base
        /// command.
        /// </summary>
        private readonly VCompuMethod mCompuMethod;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iCompuMethod">The compu methode to set a new CompuInternalToPhys</param>
        /// <param name="iNewCompuInternalToPhys">New CompuInternalToPhys</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetCompuInternalToPhys(VCompuMethod iCompuMethod, VCompuInternalToPhys iNewCompuInternalToPhys, ModelCategory iImpacts)
            : base(iCompuMethod, iImpacts)
        {
            mCompuMethod = iCompuMethod;
            mNewCompuInternalToPhys = iNewCompuInternalToPhys;
            // This runs while mOldCompuInternalToPhys is still null, so the name set here is "New"
            // whatever the method currently holds.
            InitializeComment();
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mCompuMethod == null)
            {
                return false;
            }

            // Captures the current conversion before overwriting it so that Undo can restore it,
            // including null if the method had none.
            mOldCompuInternalToPhys = mCompuMethod.GetCompuInternalToPhys();
            mCompuMethod.SetCompuInternalToPhys(mNewCompuInternalToPhys);
            return true;
        }

        public override bool Undo()
        {
            if (mCompuMethod == null)
            {
                return false;
            }

            // Writes back what Execute stored. If Execute never ran, the stored value is null.
            mCompuMethod.SetCompuInternalToPhys(mOldCompuInternalToPhys);
            return true;
        }

        public override void InitializeCommandName()
        {
            if (mOldCompuInternalToPhys == null)
            {
                CommandName = "New";
            }
            else if (mNewCompuInternalToPhys == null)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Change";
            }
        }
        public override void InitializeComment()
        {
            InitializeCommandName();
            // The comment is fixed text; the name set just before it carries the New/Delete/Change
            // distinction.
            Comment = "CompuMethod internal to physical";
        }
        #endregion
    }
}
