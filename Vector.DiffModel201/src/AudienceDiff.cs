using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for audience
    /// </summary>
    public class AudienceDiff : OdxElementDiff, IDiffElement
    {
        /// <summary>
        /// Used for restricting objects to be used and processed for specific backend
        /// tools (supply tools) as e.g. containing the tool specific diagnostic trouble
        /// codes, etc.
        /// </summary>
        /// <default-value>false</default-value>
        public PrimitiveTypeDiff<bool> IsSupplier { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("IsSupplier", out diff); return diff as PrimitiveTypeDiff<bool>; } set { mProperties["IsSupplier"] = value; } }

        /// <summary>
        /// Used for restricting objects to be used and processed for specific development
        /// tools (testers) as e.g. containing a variant coding description.
        /// </summary>
        /// <default-value>false</default-value>
        public PrimitiveTypeDiff<bool> IsDevelopment { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("IsDevelopment", out diff); return diff as PrimitiveTypeDiff<bool>; } set { mProperties["IsDevelopment"] = value; } }

        /// <summary>
        /// Used for restricting objects to be used and processed for specific manufacturing
        /// tools (testers).
        /// </summary>
        /// <default-value>false</default-value>
        public PrimitiveTypeDiff<bool> IsManufacturing { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("IsManufacturing", out diff); return diff as PrimitiveTypeDiff<bool>; } set { mProperties["IsManufacturing"] = value; } }

        /// <summary>
        /// Used for restricting objects to be used in connection with aftersales. Aftersales
        /// is an umbrella term for all activities concerning the time when the car is
        /// delivered to the customer.
        /// </summary>
        /// <default-value>true</default-value>
        public PrimitiveTypeDiff<bool> IsAftersales { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("IsAftersales", out diff); return diff as PrimitiveTypeDiff<bool>; } set { mProperties["IsAftersales"] = value; } }

        /// <summary>
        /// Used for restricting objects to be used for diagnosis of cars after the cars
        /// have been delivered to the final customer
        /// </summary>
        /// <default-value>true</default-value>
        public PrimitiveTypeDiff<bool> IsAftermarket { get { IDiffElement diff = null; if (mProperties != null) mProperties.TryGetValue("IsAftermarket", out diff); return diff as PrimitiveTypeDiff<bool>; } set { mProperties["IsAftermarket"] = value; } }

        /// <summary>
        /// Left element to be diffed
        /// </summary>
        public VAudience Left
        {
            // Returns null when no left element is set or the stored element is not a VAudience.
            get { return mLeft as VAudience; }
            // Stores into the base field that the element-visitor Accept reads for every result
            // except Added.
            set { mLeft = value; }
        }

        /// <summary>
        /// Right element to be diffed
        /// </summary>
        public VAudience Right
        {
            // Returns null when no right element is set or the stored element is not a VAudience.
            get { return mRight as VAudience; }
            // Stores into the base field read by the element-visitor Accept only when the result
            // is Added.
            set { mRight = value; }
        }

        /// <summary>
        /// Result of the diff
        /// </summary>
        /// <param name="left">Left</param>
        /// <param name="right">Right</param>
        /// <param name="result">Diff result</param>
        public AudienceDiff(VAudience left, VAudience right, DiffResult result)
             : base(left, right, result)
        {
        }

        /// <summary>
        /// The result starts as Unknown, which is handled like a removed or changed audience: the
        /// left side is visited.
        /// </summary>
        public AudienceDiff(VAudience left, VAudience right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Produces a diff with both sides null and result Unknown; private, so outside code can
        /// create one only through reflection.
        /// </summary>
        private AudienceDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The visitor gets the diff, not the audiences, so it can compare each flag
            // sub-difference; a missing flag sub-difference reads as null.
            visitor.VisitAudience(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added switches to the right side; Removed, Unknown and every other result visit
            // the left audience, and a null left is passed on to the visitor.
            if (Result == DiffResult.Added)
            {
                visitor.VisitAudience(Right as VAudience);
            }
            else
            {
                visitor.VisitAudience(Left as VAudience);
            }
        }
    }
}
