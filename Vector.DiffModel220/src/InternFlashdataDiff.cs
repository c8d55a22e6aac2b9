/*
 * Records how two VInternFlashdata elements differ, keeping the Data diff in the inherited
 * mProperties table and narrowing the inherited sides to VInternFlashdata. Accept dispatches
 * either the diff or the model element to the matching visitor method.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class InternFlashdataDiff : FlashdataDiff
    {
        public PrimitiveTypeDiff<string> Data
        {
            get
            {
                IDiffElement result = null;
                // The result is null if the table is null, if the "Data" key is absent, or if the
                // entry is not a string diff.
                mProperties?.TryGetValue("Data", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Data"] = value; }
        }

        public VInternFlashdata Left
        {
            get { return mLeft as VInternFlashdata; }
            set { mLeft = value; }
        }

        public VInternFlashdata Right
        {
            get { return mRight as VInternFlashdata; }
            set { mRight = value; }
        }

        public InternFlashdataDiff(VInternFlashdata left, VInternFlashdata right, DiffResult result) : base(left, right, result) { }
        public InternFlashdataDiff(VInternFlashdata left, VInternFlashdata right) : this(left, right, DiffResult.Unknown) { }
        private InternFlashdataDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInternFlashdata(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element is taken from Right, and all other results are taken from Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInternFlashdata(Right);
            }
            else
            {
                visitor.VisitInternFlashdata(Left);
            }
        }
    }
}
