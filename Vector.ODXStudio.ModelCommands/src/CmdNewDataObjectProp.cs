/*
 * Adds a data object prop to its collection on Execute and removes it on Undo. Both references are
 * stored before InitializeComment, because the comment includes the prop's name text. Execute
 * returns false, leaving the collection unchanged, when either reference is null. Undo checks only
 * the collection.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDataObjectProp : Command
    {
        private readonly VDataObjectProp mDataObjectProp;
        private readonly VDataObjectPropCollection mDataObjectPropCollection;

        public CmdNewDataObjectProp(VDataObjectPropCollection iDataObjectPropCollection, VDataObjectProp iDataObjectProp, ModelCategory iImpacts)
            : base(iDataObjectPropCollection, iImpacts)
        {
            mDataObjectPropCollection = iDataObjectPropCollection;
            mDataObjectProp = iDataObjectProp;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDataObjectPropCollection == null)
            {
                return false;
            }
            if (mDataObjectProp == null)
            {
                return false;
            }

            // Reached only with non-null references; Add is called with no duplicate check.
            mDataObjectPropCollection.Add(mDataObjectProp);
            return true;
        }

        public override bool Undo()
        {
            if (mDataObjectPropCollection == null)
            {
                return false;
            }

            // The stored prop instance is removed; only a null collection makes Undo return false.
            mDataObjectPropCollection.Remove(mDataObjectProp);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Example: if GetLongShortName returns P for the prop, the comment reads
            // DataObjectProp 'P'.
            Comment = "DataObjectProp '" + ModelHelpers.GetLongShortName(mDataObjectProp) + "'";
        }
    }
}
