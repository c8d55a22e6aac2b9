using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff element for <see cref="VBaseFunctionNode"/>
    /// </summary>
    public abstract class BaseFunctionNodeDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.Audience"/>
        /// </summary>
        public AudienceDiff Audience
        {
            // Returns null when mProperties is null, when "Audience" has no entry, or when the
            // entry is not an AudienceDiff.
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Audience", out diffElement);
                }
                return diffElement as AudienceDiff;
            }
            set
            {
                // Writes straight into mProperties, which must already exist. A later assignment
                // under this key takes the place of an earlier one.
                mProperties["Audience"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.FunctionInParamCollection"/>
        /// </summary>
        public FunctionInParamCollectionDiff FunctionInParamCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctionInParamCollection", out diffElement);
                }
                // Because of the "as" cast, a stored diff of an unrelated type reads back as null
                // instead of raising an error.
                return diffElement as FunctionInParamCollectionDiff;
            }
            set
            {
                mProperties["FunctionInParamCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.FunctionOutParamCollection"/>
        /// </summary>
        public FunctionOutParamCollectionDiff FunctionOutParamCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("FunctionOutParamCollection", out diffElement);
                }
                return diffElement as FunctionOutParamCollectionDiff;
            }
            set
            {
                // The key text must match the getter's key exactly. "FunctionOutParamCollection"
                // and "FunctionInParamCollection" differ by one word, so a mix-up would cross the
                // two properties.
                mProperties["FunctionOutParamCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.ComponentConnectorCollection"/>
        /// </summary>
        public ComponentConnectorCollectionDiff ComponentConnectorCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ComponentConnectorCollection", out diffElement);
                }
                return diffElement as ComponentConnectorCollectionDiff;
            }
            set
            {
                // Assigning null stores a null entry. The getter then returns null, just as it
                // does when the key is absent.
                mProperties["ComponentConnectorCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.MultipleEcuJobLinkCollection"/>
        /// </summary>
        public MultipleEcuJobLinkCollectionDiff MultipleEcuJobLinkCollection
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("MultipleEcuJobLinkCollection", out diffElement);
                }
                return diffElement as MultipleEcuJobLinkCollectionDiff;
            }
            set
            {
                mProperties["MultipleEcuJobLinkCollection"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.AdminData"/>
        /// </summary>
        public AdminDataDiff AdminData
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdminData", out diffElement);
                }
                return diffElement as AdminDataDiff;
            }
            set
            {
                mProperties["AdminData"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.Sdg"/>
        /// </summary>
        public SdgDiff Sdg
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Sdg", out diffElement);
                }
                return diffElement as SdgDiff;
            }
            set
            {
                mProperties["Sdg"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.Id"/>
        /// </summary>
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement diffElement = null;
                if (mProperties != null)
                {
                    // "Id" and "Oid" are separate keys holding separate diffs.
                    mProperties.TryGetValue("Id", out diffElement);
                }
                // An entry that is a PrimitiveTypeDiff with another type argument reads back as
                // null.
                return diffElement as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }

        /// <summary>
        /// Diff element for property <see cref="VBaseFunctionNode.Oid"/>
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
        /// Left VBaseFunctionNode-element.
        /// </summary>
        public VBaseFunctionNode Left
        {
            // Typed view of mLeft. It is null when no element is held or the element is not a
            // VBaseFunctionNode.
            get { return mLeft as VBaseFunctionNode; }
            set { mLeft = value; }
        }
        /// <summary>
        /// Right VBaseFunctionNode-element.
        /// </summary>
        public VBaseFunctionNode Right
        {
            // Same rule as Left, applied to mRight.
            get { return mRight as VBaseFunctionNode; }
            set { mRight = value; }
        }
        /// <summary> 
        /// Creates a new BaseFunctionNodeDiff.
        /// </summary>
        /// <param name="left"> The left VBaseFunctionNode being compared. </param>
        /// <param name="right"> The right VBaseFunctionNode being compared. </param>
        /// <param name="result"> The semantic DiffResult of the comparison. </param>
        public BaseFunctionNodeDiff(VBaseFunctionNode left, VBaseFunctionNode right, DiffResult result)
            : base(left, right, result)
        {
        }
        /// <summary> 
        /// Creates a new BaseFunctionNodeDiff.
        /// </summary>
        /// <param name="left"> The left VBaseFunctionNode being compared. </param>
        /// <param name="right"> The right VBaseFunctionNode being compared. </param>
        public BaseFunctionNodeDiff(VBaseFunctionNode left, VBaseFunctionNode right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Reachable only inside this class. It would produce a diff with no elements and an
        /// Unknown result.
        /// </summary>
        private BaseFunctionNodeDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


    }
}
