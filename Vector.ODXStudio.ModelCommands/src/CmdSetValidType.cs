/*
 * Undoable command that sets the validity of a VScaleConstr to a VScaleConstr.VValidType value.
 * Execute saves the current validity, writes the new one and builds an old->new comment from the
 * display strings given by VEnumMapper. Undo writes the saved validity back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetValidType : Command
    {
        public CmdSetValidType(VScaleConstr iParent, VScaleConstr.VValidType iNewValidType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewValidType = iNewValidType;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Stored before the write because Undo relies on it. Before Execute runs it holds the
            // enum's default value.
            mOldValidType = mParent.GetValidity();
            mParent.SetValidity(mNewValidType);

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            mParent.SetValidity(mOldValidType);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Scale Constraint's Validity";
        }

        public override void InitializeComment()
        {
            Comment = VEnumMapper.Instance().GetValidTypeStr(mOldValidType) + "->" + VEnumMapper.Instance().GetValidTypeStr(mNewValidType);
        }

        private VScaleConstr.VValidType mOldValidType;
        private readonly VScaleConstr.VValidType mNewValidType;
        private readonly VScaleConstr mParent;
    }
}
