/*
 * Replaces a VCompuMethod's COMPU-PHYS-TO-INTERNAL with a given one and restores the prior one on
 * undo. The constructor builds the name and comment before any old value is known, and Execute
 * leaves them alone, so the New/Delete/Change choice is made with the old value still null.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of set the COMPU-PHYS-TO-INTERNAL of a COMPU-METHOD
    /// </summary>
    public class CmdSetCompuPhysToInternal : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        /// Captured by Execute; null before that and also when the method had no
        /// COMPU-PHYS-TO-INTERNAL.
        /// </summary>
        private VCompuPhysToInternal mOldCompuPhysToInternal;
        private readonly VCompuPhysToInternal mNewCompuPhysToInternal;

        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        /// The compu method whose conversion is replaced; also passed to the base command.
        /// </summary>
        private readonly VCompuMethod mCompuMethod;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iCompuMethod">The compu methode to set a new CompuPhysToInternal</param>
        /// <param name="iNewCompuPhysToInternal">New CompuPhysToInternal</param>
        /// <param name="impacts">The ModelCategory of the command</param>
        public CmdSetCompuPhysToInternal(VCompuMethod iCompuMethod, VCompuPhysToInternal iNewCompuPhysToInternal, ModelCategory impacts)
            : base(iCompuMethod, impacts)
        {
            mCompuMethod = iCompuMethod;
            mNewCompuPhysToInternal = iNewCompuPhysToInternal;
            // At this point mOldCompuPhysToInternal is unset, so InitializeCommandName picks "New"
            // whatever the method already contains.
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

            // The old conversion is read first so that Undo can put it back.
            mOldCompuPhysToInternal = mCompuMethod.GetCompuPhysToInternal();
            mCompuMethod.SetCompuPhysToInternal(mNewCompuPhysToInternal);
            return true;
        }

        public override bool Undo()
        {
            if (mCompuMethod == null)
            {
                return false;
            }

            // Restores what Execute captured, null included.
            mCompuMethod.SetCompuPhysToInternal(mOldCompuPhysToInternal);
            return true;
        }

        public override void InitializeCommandName()
        {
            // Checked in order: a null old value gives "New", otherwise a null new value gives
            // "Delete", otherwise "Change".
            if (mOldCompuPhysToInternal == null)
            {
                CommandName = "New";
            }
            else if (mNewCompuPhysToInternal == null)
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
            // The comment is fixed text; the kind of change is carried only by the name.
            Comment = "CompuMethod physical to internal";
        }
        #endregion
    }
}
