using System.Collections.Generic;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of VProcessingInstruction instances
    /// </summary>
    public class ProcessingInstructionDiff : IDiffElement
    {
        #region attributs

        /// <summary>
        /// The left object on which the comparison is based.
        /// </summary>
        protected VProcessingInstruction mLeft;

        /// <summary>
        /// the right object on which comparison is based on.
        /// </summary>
        protected VProcessingInstruction mRight;

        /// <summary>
        /// the result of the comparison between the left and the right element.
        /// </summary>
        protected DiffResult mResult;

        /// <summary>
        /// Container for the different diff properties of the processing instruction.
        /// </summary>
        protected Dictionary<string, IDiffElement> mProperties;

        #endregion attributs

        #region Properties

        public Dictionary<string, IDiffElement> Properties
        {
            get { return mProperties; }
            set { mProperties = value; }
        }

        /// <summary>
        /// Get the left element of the comparison
        /// </summary>
        public VProcessingInstruction Left
        {
            get { return mLeft; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Get the right element of the comparison
        /// </summary>
        public VProcessingInstruction Right
        {
            get { return mRight; }
            set { mRight = value; }
        }

        /// <summary>
        /// Get the result of the comparison
        /// </summary>
        public DiffResult Result
        {
            get { return mResult; }
            set { mResult = value; }
        }


        #region IDiffElement Members

        /// <summary>
        /// An identical result drops all property diffs. Otherwise each child is cleaned; this
        /// throws when the map is null or holds a null value, for example a Content or Name that
        /// was set to null.
        /// </summary>
        public void CleanUp()
        {
            if (mResult == DiffResult.Identical)
            {
                // After this the Content and Name getters return null while their setters throw.
                mProperties = null;
            } else
            {
                foreach (KeyValuePair<string, IDiffElement> pair in mProperties)
                {
                    pair.Value.CleanUp();
                }
            }
        }

        #endregion

        #endregion Properties

        #region getter

        /// <summary>
        /// Get/Set the diff of the content of the processing instruction.
        /// </summary>
        public PrimitiveTypeDiff<string> Content
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Content", out value);
                // Returns null both when no content diff was stored and when the stored entry is
                // not a PrimitiveTypeDiff<string>.
                return value as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Content"] = value; }
        }

        /// <summary>
        /// Get/Set the diff of the name of the processing instruction.
        /// </summary>
        public PrimitiveTypeDiff<string> Name
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                    mProperties.TryGetValue("Name", out value);
                return value as PrimitiveTypeDiff<string>;
            }
            set { mProperties["Name"] = value; }
        }
        

        #endregion getter

        #region constructors

        /// <summary>
        /// Diff constructor of this class. Delivers a left and a right value that shall
        /// be compared.
        /// </summary>
        /// <param name="left">The left element to use in the comparison</param>
        /// <param name="right">The right element to use in the comparison</param>
        /// <param name="result">The result of the comparison between left and right element</param>
        public ProcessingInstructionDiff(VProcessingInstruction left,
                                      VProcessingInstruction right, DiffResult result)
        {
            // Starts with an empty map; the Content and Name diffs are added only later through
            // their setters.
            mLeft = left;
            mRight = right;
            mResult = result;


            // initialize property Hashmap
            mProperties = new Dictionary<string, IDiffElement>();
        }

        /// <summary>
        /// Diff constructor of this class. Delivers a left and a right value that shall
        /// be compared.
        /// </summary>
        /// <param name="left">The left element to use in the comparison</param>
        /// <param name="right">The right element to use in the comparison</param>
        public ProcessingInstructionDiff(VProcessingInstruction left, VProcessingInstruction right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        
        /// <summary>
        /// Standard constructor of this class.
        /// </summary>
        private ProcessingInstructionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        #endregion

        #region IDiffElement Members

        /// <summary>
        /// Accepts a diff model object tree walker.
        /// </summary>
        /// <param name="visitor">The diff model object tree walker to accept. 
        /// Will throw an exception if null.</param>
        public void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProcessingInstruction(this);
        }

        /// <summary>
        /// Does nothing, so this diff hands no element to a VOdxElementVisitor.
        /// </summary>
        public void Accept(VOdxElementVisitor visitor)
		{
		}

        #endregion
    }
}
