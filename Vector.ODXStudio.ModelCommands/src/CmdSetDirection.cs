/*
 * Sets the direction of a VSessionDesc and restores the earlier direction on undo. Execute
 * captures the old direction, writes the new one and then builds the comment as "old->new". The
 * name embeds the session description's long/short name.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    ///     Sets a new direction for a session desc
    /// </summary>
    public class CmdSetDirection : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        ///     The old Direction
        /// </summary>
        private VSessionDesc.VDirection mOldDirection;
        /// <summary>
        ///     The new Direction
        /// </summary>
        private readonly VSessionDesc.VDirection mNewDirection;

        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        ///     SessionDesc element.
        /// </summary>
        private readonly VSessionDesc mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewDirection">The new Direction.</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDirection(VSessionDesc iParent, VSessionDesc.VDirection iNewDirection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDirection = iNewDirection;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Captured before the overwrite; Undo writes it back, so it restores the pre-change
            // value only if Execute has run first.
            mOldDirection = mParent.GetDirection();
            mParent.SetDirection(mNewDirection);
            InitializeComment();
            return true;

        }

        public override bool Undo()
        {
            mParent.SetDirection(mOldDirection);
            return true;
        }

        public override void InitializeCommandName()
        {
            // The long/short name is looked up from the parent each time this runs, whereas the
            // comment uses the value Execute captured.
            CommandName = "Setting of Session Desc's '" + ModelHelpers.GetLongShortName(mParent) + "' Direction";
        }

        public override void InitializeComment()
        {
            // Both directions are turned into text by string concatenation and joined by "->" with
            // no spaces around it.
            Comment = mOldDirection + "->" + mNewDirection;
        }

        #endregion
    }
}
