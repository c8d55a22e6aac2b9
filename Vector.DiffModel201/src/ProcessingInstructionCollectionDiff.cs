using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of ProcessingInstructionCollection instances
    /// </summary>
    public class ProcessingInstructionCollectionDiff : IDiffElement
    {
        #region attributs

        /// <summary>
        /// The left object on which the comparison is based.
        /// </summary>
        protected VProcessingInstructionCollection mLeft;

        /// <summary>
        /// the right object on which comparison is based on.
        /// </summary>
        protected VProcessingInstructionCollection mRight;

        /// <summary>
        /// the result of the comparison between the left and the right element.
        /// </summary>
        protected DiffResult mResult;

        /// <summary>
        /// Container for the different diff properties of the processing instruction collection.
        /// </summary>
        protected Dictionary<string, IDiffElement> mProperties;

        #endregion attributs

        #region Properties

        /// <summary>
        /// Exposes the property map itself; after CleanUp on an identical result this is null.
        /// </summary>
        public Dictionary<string, IDiffElement> Properties
        {
            get { return mProperties; }
            set { mProperties = value; }
        }

        /// <summary>
        /// Get the left element of the comparison
        /// </summary>
        public VProcessingInstructionCollection Left
        {
            get { return mLeft; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Get the right element of the comparison
        /// </summary>
        public VProcessingInstructionCollection Right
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
        /// An identical result needs no detail, so the whole map is dropped. Otherwise each child
        /// is cleaned in turn, which assumes the map is not null and that no entry holds a null
        /// value.
        /// </summary>
        public void CleanUp()
        {
            if (mResult == DiffResult.Identical)
            {
                mProperties = null;
            } else
            {
                // Throws if mProperties was set to null while the result is not Identical, or if
                // an entry is null.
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
        /// Get/Set the diff list of the processing instructions.
        /// </summary>
        public DiffList<IDiffElement> ProcessingInstructionCollection
        {
            get
            {
                IDiffElement value = null;
                if (mProperties != null)
                    mProperties.TryGetValue("ProcessingInstructionCollection", out value);
                return value as DiffList<IDiffElement>;
            }
            // Throws once CleanUp has cleared the map; the getter instead returns null in that
            // state.
            set { mProperties["ProcessingInstructionCollection"] = value; }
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
        public ProcessingInstructionCollectionDiff(VProcessingInstructionCollection left,
                                      VProcessingInstructionCollection right, DiffResult result)
        {
            mLeft = left;
            mRight = right;
            mResult = result;


            // initialize property Hashmap
            mProperties = new Dictionary<string, IDiffElement>();

            // Variable to hold max number of elements of both lists
            int maxElements = 0;

            // if two lists are given for comparison
            if (left != null && right != null)
            {
                // The list is sized to the longer collection, so every index of either side has a
                // slot; for example counts of 2 and 4 give 4.
                maxElements = Math.Max(left.Count(), right.Count());
            }

            // list contains only items of the given list 
            else if (left != null)
            {
                maxElements = left.Count();
            }
            else if (right != null)
            {
                maxElements = right.Count();
            }

            // Unlike the ODX element diffs, this list holds plain IDiffElement items.
            mProperties["ProcessingInstructionCollection"] = new DiffList<IDiffElement>(maxElements);
        }

        /// <summary>
        /// Diff constructor of this class. Delivers a left and a right value that shall
        /// be compared.
        /// </summary>
        /// <param name="left">The left element to use in the comparison</param>
        /// <param name="right">The right element to use in the comparison</param>
        public ProcessingInstructionCollectionDiff(VProcessingInstructionCollection left, VProcessingInstructionCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        
        /// <summary>
        /// Standard constructor of this class.
        /// </summary>
        private ProcessingInstructionCollectionDiff()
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
            visitor.VisitProcessingInstructionCollection(this);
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
