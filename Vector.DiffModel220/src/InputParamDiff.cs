/*
 * Holds the differences between two VInputParam elements. Each compared attribute (default value,
 * DOP reference, Oid, Semantic) is a diff element read from and written to the inherited
 * mProperties table under its own key. Left and Right narrow the stored sides to VInputParam. The
 * Accept overloads let visitors walk either the diff or the model element, and fixed Is/GetAs
 * answers mark this as the input-parameter branch of IInParamIfDiff.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class InputParamDiff : QualifiedDiff, IInParamIfDiff
    {
        public PrimitiveTypeDiff<string> PhysicalDefaultValue
        {
            get
            {
                IDiffElement result = null;
                // A missing table, a missing key or an entry of another diff type all give null
                // here, and the same holds for every getter in this class.
                mProperties?.TryGetValue("PhysicalDefaultValue", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            // The key must match the getter's key exactly, or the value is stored but never read
            // back.
            set { mProperties["PhysicalDefaultValue"] = value; }
        }

        public DopBaseLinkDiff DopBaseRef
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("DopBaseRef", out result);
                return result as DopBaseLinkDiff;
            }
            set { mProperties["DopBaseRef"] = value; }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Oid", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Oid"] = value; }
        }

        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                IDiffElement result = null;
                mProperties?.TryGetValue("Semantic", out result);
                return result as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Semantic"] = value; }
        }

        public VInputParam Left
        {
            get { return mLeft as VInputParam; }
            set { mLeft = value; }
        }

        public VInputParam Right
        {
            get { return mRight as VInputParam; }
            set { mRight = value; }
        }

        public InputParamDiff(VInputParam left, VInputParam right, DiffResult result) : base(left, right, result) { }
        /// <summary>
        /// Defaults the result to DiffResult.Unknown.
        /// </summary>
        public InputParamDiff(VInputParam left, VInputParam right) : this(left, right, DiffResult.Unknown) { }
        private InputParamDiff() : this(null, null, DiffResult.Unknown) { }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitInputParam(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added element is visited through Right, and any other result is visited through
            // Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitInputParam(Right);
            }
            else
            {
                visitor.VisitInputParam(Left);
            }
        }

        /// <summary>
        /// Paired with IsParam, this tells a holder of IInParamIfDiff which branch it has, so
        /// GetAsInputParam returns this and GetAsParam returns null.
        /// </summary>
        public bool IsInputParam()
        {
            return true;
        }

        public InputParamDiff GetAsInputParam()
        {
            return this;
        }
        public bool IsParam()
        {
            return false;
        }

        public ParamDiff GetAsParam()
        {
            return null;
        }
    }
}
