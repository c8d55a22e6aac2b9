/*
 * Adds a DOP base to a DOP base collection on Execute and removes it on Undo. The constructor
 * stores both references before InitializeComment, because the comment quotes the element's name
 * text. Execute returns false when either reference is null; Undo returns false only for a null
 * collection.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDopBase : Command
    {
        private readonly VDopBase mDopBase;
        private readonly VDopBaseCollection mDopBaseCollection;

        public CmdNewDopBase(VDopBaseCollection iDopBaseCollection, VDopBase iDopBase, ModelCategory iImpacts)
            : base(iDopBaseCollection, iImpacts)
        {
            mDopBaseCollection = iDopBaseCollection;
            mDopBase = iDopBase;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDopBaseCollection == null)
            {
                return false;
            }
            if (mDopBase == null)
            {
                return false;
            }

            // Both null checks have passed here; the element is added with no duplicate check.
            mDopBaseCollection.Add(mDopBase);
            return true;
        }

        public override bool Undo()
        {
            if (mDopBaseCollection == null)
            {
                return false;
            }

            mDopBaseCollection.Remove(mDopBase);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Example: if GetLongShortName returns D for the element, the comment is DopBase 'D'.
            Comment = "DopBase '" + ModelHelpers.GetLongShortName(mDopBase) + "'";
        }
    }
}
