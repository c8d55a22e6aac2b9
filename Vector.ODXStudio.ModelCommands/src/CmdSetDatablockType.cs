using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of setting Type of Datablock
    /// </summary>
    public class CmdSetDatablockType : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        ///     The old string of Type.
        /// </summary>
        private string mOldType;

        /// <summary>
        ///     The new string of Type.
        /// </summary>
        private readonly string mNewType;

        #endregion

        #region Op_Code

        #region Op_Parent

        private readonly VDatablock mParent;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="iParent">The parent</param>
        /// <param name="iNewType">The new type.</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDatablockType(VDatablock iParent, string iNewType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewType = iNewType;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The old type is read before SetType so Undo can restore it and the comment can show
            // both values.
            mOldType = mParent.GetType();
            mParent.SetType(mNewType);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            mParent.SetType(mOldType);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Set Datablock's Type";
        }

        /// <summary>
        /// Gives text such as "A -&gt; B". A null value adds nothing to the string.
        /// </summary>
        public override void InitializeComment()
        {
            Comment = mOldType;
            Comment += " -> ";
            Comment += mNewType;
        }

        #endregion
    }
}
