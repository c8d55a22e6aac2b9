using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VBaseComparam"/>
    /// </summary>
    public abstract class BaseComparamDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Diff element for property <see cref="VBaseComparam.Id"/>
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            // Returns null in three cases: mProperties is null, there is no entry under "Id", or
            // the entry is not a PrimitiveTypeDiff<string>.
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Id", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                // Needs mProperties to exist already, because the getter's null check is not
                // repeated here. The key text must stay the same as the getter's.
                mProperties["Id"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseComparam.Oid"/>
        /// </summary>
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseComparam.ParamClass"/>
        /// </summary>
        public PrimitiveTypeDiff<string> ParamClass
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ParamClass", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["ParamClass"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseComparam.Cptype"/>
        /// </summary>
        public PrimitiveTypeDiff<VBaseComparam.VStandardisationLevel> Cptype
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Cptype", out diffElement);
                }
                // The cast must name the same type argument the setter accepts. A
                // PrimitiveTypeDiff of another type under "Cptype" reads back as null.
                return diffElement as PrimitiveTypeDiff<VBaseComparam.VStandardisationLevel>;
            }
            set
            {
                mProperties["Cptype"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseComparam.DisplayLevel"/>
        /// </summary>
        public PrimitiveTypeDiff<uint> DisplayLevel
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DisplayLevel", out diffElement);
                }
                // DisplayLevel is uint, so a PrimitiveTypeDiff of any other numeric type stored
                // under this key would not cast, and the getter would return null.
                return diffElement as PrimitiveTypeDiff<uint>;
            }
            set
            {
                mProperties["DisplayLevel"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseComparam.Cpusage"/>
        /// </summary>
        public PrimitiveTypeDiff<VBaseComparam.VUsage> Cpusage
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Cpusage", out diffElement);
                }
                return diffElement as PrimitiveTypeDiff<VBaseComparam.VUsage>;
            }
            set
            {
                mProperties["Cpusage"] = value;
            }
        }

        /// <summary>
        /// Left VBaseComparam-element.
        /// </summary>
        public VBaseComparam Left
        {
            // Typed view of the shared mLeft field. It is null when no left element was set or
            // when the element is not a VBaseComparam.
            get { return mLeft as VBaseComparam; }
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VBaseComparam-element.
        /// </summary>
        public VBaseComparam Right
        {
            // Same rule as Left, reading mRight.
            get { return mRight as VBaseComparam; }
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new BaseComparamDiff.
        /// </summary>
        /// <param name="left"> The left VBaseComparam being compared. </param>
        /// <param name="right"> The right VBaseComparam being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public BaseComparamDiff(VBaseComparam left, VBaseComparam right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new BaseComparamDiff.
        /// </summary>
        /// <param name="left"> The left VBaseComparam being compared. </param>
        /// <param name="right"> The right VBaseComparam being compared. </param>
        public BaseComparamDiff(VBaseComparam left, VBaseComparam right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Callable only inside this class. It yields a diff with both sides null and the result
        /// Unknown.
        /// </summary>
        private BaseComparamDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


    }
}
