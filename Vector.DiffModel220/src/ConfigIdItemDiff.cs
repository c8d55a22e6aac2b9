/*
 * Specializes the configuration item comparison for VConfigIdItem elements. The position, link,
 * SDG and semantic child diffs are inherited from ConfigItemDiff.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ConfigIdItemDiff : ConfigItemDiff, IDiffElement
    {
        /// <summary>
        /// Hides the base Left with a narrower type. Both read the same mLeft, so code holding a
        /// ConfigItemDiff reference still sees a VConfigItem while this view sees a VConfigIdItem.
        /// </summary>
        public new VConfigIdItem Left
        {
            get
            {
                return mLeft as VConfigIdItem;
            }
            set
            {
                mLeft = value;
            }
        }
        
        public new VConfigIdItem Right
        {
            get
            {
                return mRight as VConfigIdItem;
            }
            set
            {
                mRight = value;
            }
        }
        
        public ConfigIdItemDiff(VConfigIdItem left, VConfigIdItem right, DiffResult result) : base(left, right, result)
        {
        }
        
        public ConfigIdItemDiff(VConfigIdItem left, VConfigIdItem right) : this(left, right, DiffResult.Unknown)
        {
        }
        
        private ConfigIdItemDiff() : this(null, null, DiffResult.Unknown)
        {
        }
        
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitConfigIdItem(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added diff lacks a left element, so it visits Right; all other results visit
            // Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitConfigIdItem(Right);
            }
            else
            {
                visitor.VisitConfigIdItem(Left);
            }
        }
    }
}
