/*
 * Adds one base comparam to a parent element and removes it again on undo. The parent may be a
 * base-comparam collection or a complex-comparam choice collection. The constructor stores the
 * parent and the element before calling InitializeComment, because that method builds both the
 * command name and the comment from the element. Execute and Undo test the parent's runtime type
 * in the same order, and return false for any other parent without touching the model.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewBaseComparam : Command
    {
        private readonly VBaseComparam mBaseComparam;
        private readonly VOdxElement mParent;

        public CmdNewBaseComparam(VOdxElement iParent, VBaseComparam iBaseComparam, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mBaseComparam = iBaseComparam;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mBaseComparam == null)
            {
                return false;
            }

            // Undo repeats this same type test, so the collection chosen here is the same one Undo
            // removes from.
            if (mParent is VBaseComparamCollection)
            {
                ((VBaseComparamCollection)mParent).Add(mBaseComparam);
            }
            else if (mParent is VComparamComplexComparamChoiceCollection)
            {
                ((VComparamComplexComparamChoiceCollection)mParent).Add(mBaseComparam as IComparamComplexComparamChoice);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VBaseComparamCollection)
            {
                ((VBaseComparamCollection)mParent).Remove(mBaseComparam);
            }
            else if (mParent is VComparamComplexComparamChoiceCollection)
            {
                ((VComparamComplexComparamChoiceCollection)mParent).Remove(mBaseComparam as IComparamComplexComparamChoice);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
            // Example: a VComplexComparam gives "New ComplexComparam". An element of neither type
            // leaves just "New".
            if (mBaseComparam is VComparam)
            {
                CommandName += " Comparam";
            }
            else if (mBaseComparam is VComplexComparam)
            {
                CommandName += " ComplexComparam";
            }
        }

        public override void InitializeComment()
        {
            // The name depends on the element's type, so it is rebuilt here before the comment
            // takes the element's text from ModelHelpers.GetLongShortName.
            InitializeCommandName();
            Comment = ModelHelpers.GetLongShortName(mBaseComparam);
        }
    }
}
