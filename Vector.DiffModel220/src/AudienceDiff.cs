/*
 * Records how two audience objects differ: a choice diff between enabled and disabled audience
 * reference lists, plus five boolean flag diffs for supplier, development, manufacturing,
 * aftersales and aftermarket. All six are entries in the inherited mProperties dictionary. Each
 * getter does the same lookup and cast, returning null if the dictionary is missing, the key is
 * absent or the entry has another type; each setter writes its key directly. Left and Right cast
 * the shared base fields to VAudience. The Accept overloads send a visitor to the diff itself or,
 * depending on Result, to the right or left audience.
 */
using Vector.ODXToolset.ODX220Model;
namespace Vector.DiffModel220
{
    public class AudienceDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Typed as an interface, so any diff implementing it that is stored under this key is
        /// returned; entries of other types yield null.
        /// </summary>
        public IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff EnabledAudienceRefsDisabledAudienceRefsChoice
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EnabledAudienceRefsDisabledAudienceRefsChoice", out result);
                }
                return result as IEnabledAudienceRefsDisabledAudienceRefsChoiceDiff;
            }
            set { mProperties["EnabledAudienceRefsDisabledAudienceRefsChoice"] = value; }
        }
        /// <summary>
        /// The five flag properties share this shape and differ only in their key. A getter and its
        /// setter must use identical key strings, or values written by one are not found by the
        /// other.
        /// </summary>
        public PrimitiveTypeDiff<bool> IsSupplier
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsSupplier", out result);
                }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsSupplier"] = value; }
        }
        public PrimitiveTypeDiff<bool> IsDevelopment
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsDevelopment", out result);
                }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsDevelopment"] = value; }
        }
        public PrimitiveTypeDiff<bool> IsManufacturing
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsManufacturing", out result);
                }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsManufacturing"] = value; }
        }
        public PrimitiveTypeDiff<bool> IsAftersales
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsAftersales", out result);
                }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsAftersales"] = value; }
        }
        public PrimitiveTypeDiff<bool> IsAftermarket
        {
            get
            {
                IDiffElement result = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsAftermarket", out result);
                }
                return result as PrimitiveTypeDiff<bool>;
            }
            set { mProperties["IsAftermarket"] = value; }
        }
        public new VAudience Left
        {
            get { return mLeft as VAudience; }
            set { mLeft = value; }
        }
        public new VAudience Right
        {
            get { return mRight as VAudience; }
            set { mRight = value; }
        }
        public AudienceDiff(VAudience left, VAudience right, DiffResult result)
            : base(left, right, result)
        {
        }

        public AudienceDiff(VAudience left, VAudience right)
            : this(left, right, DiffResult.Unknown)
        {
        }
        AudienceDiff() : this(null, null, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Double dispatch: the visitor receives the diff itself, with both sides and all property
        /// entries, rather than either audience.
        /// </summary>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitAudience(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only an Added result visits Right; every other result, including Unknown, visits
            // Left.
            if (this.Result == DiffResult.Added)
                visitor.VisitAudience(Right);
            else
                visitor.VisitAudience(Left);
        }

        
    }
}
