/*
 * Command that changes a unit group's category. Execute records the previous category so that Undo
 * can set it back. After the change, the comment shows the two categories' display strings from
 * VEnumMapper joined by an arrow.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetUnitGroupCategory : Command
    {
        /// <summary>
        /// Filled by Execute; until then it holds the enum's default value.
        /// </summary>
        private VUnitGroup.VUnitGroupCategory mOldUnitGroupCategory;

        private readonly VUnitGroup.VUnitGroupCategory mNewUnitGroupCategory;
        private readonly VUnitGroup mParent;

        public CmdSetUnitGroupCategory(VUnitGroup iParent, VUnitGroup.VUnitGroupCategory iNewUnitGroupCategory, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewUnitGroupCategory = iNewUnitGroupCategory;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // Read before SetCategory so the prior value is kept for Undo and for the comment.
            mOldUnitGroupCategory = mParent.GetCategory();
            mParent.SetCategory(mNewUnitGroupCategory);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // Unlike Execute, there is no null check on mParent here; the category written back is
            // the one Execute saved.
            mParent.SetCategory(mOldUnitGroupCategory);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Unit Group's Category";
        }

        public override void InitializeComment()
        {
            // Reads as the old category string, then "->", then the new one, so InitializeComment
            // must run after mOldUnitGroupCategory is filled.
            Comment =
                VEnumMapper.Instance().GetUnitGroupCategoryStr(mOldUnitGroupCategory) + "->" +
                VEnumMapper.Instance().GetUnitGroupCategoryStr(mNewUnitGroupCategory);
        }
    }
}
