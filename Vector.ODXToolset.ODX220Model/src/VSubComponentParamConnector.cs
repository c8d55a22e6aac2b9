/*
 * Parameter connector of a sub-component that holds a VDiagCommLink short-name reference, null
 * until set. Cloning runs the base step first and then replaces that link with the result of
 * CloneChild.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SUB-COMPONENT-PARAM-CONNECTOR.
    /// </summary>
    public class VSubComponentParamConnector : VQualified
    {
        protected VDiagCommLink mDiagCommSnref;

        public VSubComponentParamConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDiagCommLink GetDiagCommSnref() { return mDiagCommSnref; }
        public void SetDiagCommSnref(VDiagCommLink iDiagCommSnref) { mDiagCommSnref = iDiagCommSnref; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSubComponentParamConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDiagCommSnref = CloneChild(mDiagCommSnref);
        }
    }
}
