/*
 * Adds a caller-supplied unit group to a unit group collection as a reversible model edit, with
 * Execute appending it and Undo removing that same instance.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewUnitGroup : Command
    {
        #region fields

        readonly VUnitGroup mUnitGroup;
        readonly VUnitGroupCollection mUnitGroupCollection;
        #endregion
        #region constructor
        /// <summary>
        /// The collection and impacted category go to the base constructor; the comment text is set
        /// here before any Execute.
        /// </summary>
        public CmdNewUnitGroup(VUnitGroupCollection iUnitGroupCollection, VUnitGroup iUnitGroup,
            ModelCategory iImpacts)
            : base(iUnitGroupCollection, iImpacts)
        {
            mUnitGroupCollection = iUnitGroupCollection;
            mUnitGroup = iUnitGroup;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // Returns false with no change when either reference is null.
            if (mUnitGroupCollection == null)
            return false;

            if (mUnitGroup == null)
            return false;

            mUnitGroupCollection.Add(mUnitGroup);
            return true;
        }

        public override bool Undo()
        {
            // Undo checks only the collection and returns true once Remove has been called.
            if (mUnitGroupCollection == null)
            return false;

            mUnitGroupCollection.Remove(mUnitGroup);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Unit Group";

        }
        #endregion
    }
}
