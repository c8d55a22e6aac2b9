/*
 * Replaces the description of one of seven element kinds, keeps the previous description for Undo,
 * and labels the change as New, Delete or Change. Execute and Undo both choose the element's
 * getter and setter by testing its runtime type in the same order. Any other element type makes
 * both methods return false without changing anything.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the Description objectsection
    /// </summary>
    public class CmdSetDesc : Command
    {
        /// <summary>
        /// Null until Execute runs. A null value read by Execute means the element had no
        /// description, and Undo then writes null back.
        /// </summary>
        private VDescription mOldDesc;
        private readonly VDescription mNewDesc;
        /// <summary>
        /// The runtime type of this element selects the description accessors that both Execute and
        /// Undo use.
        /// </summary>
        private readonly VOdxElement mParent;

        public CmdSetDesc(
            VOdxElement iParent,
            VDescription iNewDesc,
            ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewDesc = iNewDesc;
        }

        public override bool Execute()
        {
            // The first matching type wins, so the order of these tests decides the branch for any
            // element that is of more than one listed type.
            if (mParent is VCommRelation)
            {
                mOldDesc = (mParent as VCommRelation).GetDesc();
                (mParent as VCommRelation).SetDesc(mNewDesc);
            }
            else if (mParent is VComparamRef)
            {
                mOldDesc = (mParent as VComparamRef).GetDesc();
                (mParent as VComparamRef).SetDesc(mNewDesc);
            }
            else if (mParent is VCompuScale)
            {
                mOldDesc = (mParent as VCompuScale).GetDesc();
                (mParent as VCompuScale).SetDesc(mNewDesc);
            }
            else if (mParent is VLinkComparamRef)
            {
                mOldDesc = (mParent as VLinkComparamRef).GetDesc();
                (mParent as VLinkComparamRef).SetDesc(mNewDesc);
            }
            else if (mParent is VRelatedDoc)
            {
                mOldDesc = (mParent as VRelatedDoc).GetDesc();
                (mParent as VRelatedDoc).SetDesc(mNewDesc);
            }
            else if (mParent is VScaleConstr)
            {
                mOldDesc = (mParent as VScaleConstr).GetDesc();
                (mParent as VScaleConstr).SetDesc(mNewDesc);
            }
            else if (mParent is VQualified)
            {
                // VQualified reads its description through Desc() instead of GetDesc(). Because it
                // is tested last, elements that match an earlier type never reach this branch.
                mOldDesc = (mParent as VQualified).Desc();
                (mParent as VQualified).SetDesc(mNewDesc);
            }
            else
            {
                // Unsupported element: no description is read or written, and no comment is set.
                return false;
            }
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Mirrors Execute's type tests in the same order, so the saved description returns
            // through the same setter.
            if (mParent is VCommRelation)
                (mParent as VCommRelation).SetDesc(mOldDesc);
            else if (mParent is VComparamRef)
                (mParent as VComparamRef).SetDesc(mOldDesc);
            else if (mParent is VCompuScale)
                (mParent as VCompuScale).SetDesc(mOldDesc);
            else if (mParent is VLinkComparamRef)
                (mParent as VLinkComparamRef).SetDesc(mOldDesc);
            else if (mParent is VRelatedDoc)
                (mParent as VRelatedDoc).SetDesc(mOldDesc);
            else if (mParent is VScaleConstr)
                (mParent as VScaleConstr).SetDesc(mOldDesc);
            else if (mParent is VQualified)
                (mParent as VQualified).SetDesc(mOldDesc);
            else
                return false;
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Description";
        }

        public override void InitializeComment()
        {
            // The old value is checked first, so a null old description gives "New" even if the
            // new one is also null. Otherwise a null new description gives "Delete", and any other
            // case gives "Change". Execute calls this after the swap, once the old description is
            // known.
            if (mOldDesc == null)
                Comment = "New";
            else if (mNewDesc == null)
                Comment = "Delete";
            else
                Comment = "Change";
        }
    }
}
