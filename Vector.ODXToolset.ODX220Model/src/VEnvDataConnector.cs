/*
 * Models an ENV-DATA-CONNECTOR, a qualified element that pairs two references: one to an
 * environment data description and one short-name reference to environment data. Both are plain
 * fields that are set and read independently, and neither setter checks the other. CloneChildren
 * runs the base step first, then passes each reference through CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ENV-DATA-CONNECTOR.
    /// </summary>
    public class VEnvDataConnector : VQualified
    {
        protected VEnvDataDescLink mEnvDataDescRef;
        protected VEnvDataLink mEnvDataSnref;

        public VEnvDataConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VEnvDataDescLink GetEnvDataDescRef() { return mEnvDataDescRef; }
        public void SetEnvDataDescRef(VEnvDataDescLink iEnvDataDescRef) { mEnvDataDescRef = iEnvDataDescRef; }

        public VEnvDataLink GetEnvDataSnref() { return mEnvDataSnref; }
        public void SetEnvDataSnref(VEnvDataLink iEnvDataSnref) { mEnvDataSnref = iEnvDataSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEnvDataConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mEnvDataDescRef = CloneChild(mEnvDataDescRef);
            mEnvDataSnref = CloneChild(mEnvDataSnref);
        }
    }
}
