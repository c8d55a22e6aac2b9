/*
 * Builds the diff for global negative responses on top of an abstract ResponseDiff. ResponseDiff
 * holds the child comparisons that any response diff shares: admin data, the parameter and SDG
 * collections, and the Id and Oid strings. These are all kept in the inherited mProperties map by
 * name, and its Left and Right are typed as VResponse. GlobalNegResponseDiff adds no properties of
 * its own; it narrows Left and Right to VGlobalNegResponse and implements both Accept overloads.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Declares no Accept override, leaving visitor dispatch to concrete subclasses.
    /// </summary>
    public abstract class ResponseDiff : QualifiedDiff, IDiffElement
    {
        public AdminDataDiff AdminData
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("AdminData", out element);
                return element as AdminDataDiff;
            }
            set
            {
                mProperties["AdminData"] = value;
            }
        }

        public ParamCollectionDiff ParamCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("ParamCollection", out element);
                // Yields null when no parameter collection comparison is stored or when the entry
                // is of another type.
                return element as ParamCollectionDiff;
            }
            set
            {
                mProperties["ParamCollection"] = value;
            }
        }

        public SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("SdgCollection", out element);
                return element as SdgCollectionDiff;
            }
            set
            {
                mProperties["SdgCollection"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Id", out element);
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                // The "Id" key here and the "Oid" key below are separate entries even though both
                // hold string diffs.
                mProperties["Id"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Oid", out element);
                return element as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        public VResponse Left
        {
            get
            {
                // Shared by every response subclass; returns null if mLeft is not a VResponse.
                return mLeft as VResponse;
            }
            set
            {
                mLeft = value;
            }
        }

        public VResponse Right
        {
            get
            {
                return mRight as VResponse;
            }
            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Callable only through a subclass, since the class is abstract.
        /// </summary>
        public ResponseDiff(VResponse left, VResponse right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ResponseDiff(VResponse left, VResponse right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ResponseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
    
    /// <summary>
    /// Adds nothing to the stored properties; its content is entirely the inherited response
    /// children.
    /// </summary>
    public class GlobalNegResponseDiff : ResponseDiff, IDiffElement
    {
        public VGlobalNegResponse Left
        {
            get
            {
                // Hides ResponseDiff.Left over the same mLeft field. Through this view, an object
                // that is a VResponse but not a VGlobalNegResponse reads as null.
                return mLeft as VGlobalNegResponse;
            }
            set
            {
                mLeft = value;
            }
        }

        public VGlobalNegResponse Right
        {
            get
            {
                // Null whenever mRight holds no VGlobalNegResponse, even if the base Right returns
                // it.
                return mRight as VGlobalNegResponse;
            }
            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Forwards the elements to the ResponseDiff constructor as VResponse.
        /// </summary>
        public GlobalNegResponseDiff(VGlobalNegResponse left, VGlobalNegResponse right, DiffResult result)
            : base(left, right, result)
        {
        }

        public GlobalNegResponseDiff(VGlobalNegResponse left, VGlobalNegResponse right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private GlobalNegResponseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(Vector.DiffModel220.OdxDiffModelVisitor visitor)
        {
            // Visits this diff through the global-negative-response method of the diff visitor.
            visitor.VisitGlobalNegResponse(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Right is used only for Added; otherwise Left is used, which may be null if no left
            // element was set.
            if(this.Result == DiffResult.Added)
                visitor.VisitGlobalNegResponse(this.Right);
            else
                visitor.VisitGlobalNegResponse(this.Left);
        }
    }
}
