/*
 * Models EXTERN-FLASHDATA. The shared flash data fields come from VFlashdata, and this class adds
 * one data file object, which CloneChildren passes through CloneChild after the base class has
 * done its own children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element EXTERN-FLASHDATA.
    /// </summary>
    public class VExternFlashdata : VFlashdata
    {
        protected VDatafile mDatafile;

        public VExternFlashdata(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDatafile GetDatafile() { return mDatafile; }
        public void SetDatafile(VDatafile iDatafile) { mDatafile = iDatafile; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitExternFlashdata(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDatafile = CloneChild(mDatafile);
        }
    }
}
