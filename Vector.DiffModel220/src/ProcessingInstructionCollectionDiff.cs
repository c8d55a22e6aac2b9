/*
 * Compares two processing-instruction collections and keeps the per-item results in one DiffList
 * stored under the "ProcessingInstructionCollection" key of its property dictionary. The
 * constructor creates that list up front, sized from the two inputs, and whoever builds the diff
 * fills it and sets Result. CleanUp then prunes the tree: an Identical node drops all its
 * children, and any other node passes the call to each child so unchanged subtrees deeper down are
 * dropped too. Only Accept(OdxDiffModelVisitor) dispatches; the ODX element visitor gets no call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ProcessingInstructionCollectionDiff : IDiffElement
    {
        protected Vector.ODXToolset.ODX220Model.VProcessingInstructionCollection mLeft;
        protected Vector.ODXToolset.ODX220Model.VProcessingInstructionCollection mRight;
        protected DiffResult mResult;
        /// <summary>
        /// Child diffs keyed by property name; the typed property below reads and writes this
        /// dictionary rather than a field of its own.
        /// </summary>
        protected Dictionary<string, IDiffElement> mProperties;        
        public Dictionary<string, IDiffElement> Properties
        {
            get
            {
                return this.mProperties;
            }
            set
            {
                this.mProperties = value;
            }
        }

        public Vector.ODXToolset.ODX220Model.VProcessingInstructionCollection Left
        {
            get
            {
                return this.mLeft;
            }
            set
            {
                this.mLeft = value;
            }
        }

        public Vector.ODXToolset.ODX220Model.VProcessingInstructionCollection Right
        {
            get
            {
                return this.mRight;
            }
            set
            {
                this.mRight = value;
            }
        }

        public DiffResult Result
        {
            get
            {
                return this.mResult;
            }
            set
            {
                this.mResult = value;
            }
        }


        /// <summary>
        /// Run this only after Result is final, because an Identical verdict throws away every
        /// child diff and they cannot be recovered.
        /// </summary>
        public void CleanUp()
        {
            if (this.mResult == DiffResult.Identical)
            {
                this.mProperties = null;
                return;
            }

            foreach (var item in this.mProperties)
            {
                item.Value.CleanUp();
            }
        }

        /// <summary>
        /// Returns null when the dictionary was dropped by CleanUp, when the key is absent, or when
        /// the stored value is not a DiffList of IDiffElement, so callers must check before use.
        /// </summary>
        public DiffList<IDiffElement> ProcessingInstructionCollection
        {
            get
            {
                IDiffElement storage = null;

                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("ProcessingInstructionCollection", out storage);
                }

                return storage as DiffList<IDiffElement>;
            }
            set { this.mProperties["ProcessingInstructionCollection"] = value; }
        }

        /// <summary>
        /// The list is created with the larger element count so either side's items fit, e.g. left
        /// 3 and right 5 gives 5, left null and right 2 gives 2, and both null gives 0. Count()
        /// enumerates each collection once.
        /// </summary>
        public ProcessingInstructionCollectionDiff(VProcessingInstructionCollection left, VProcessingInstructionCollection right, DiffResult result)
        {
            this.mLeft = left;
            this.mRight = right;
            this.mResult = result;
            this.mProperties = new Dictionary<string, IDiffElement>();
          
            int length = 0;
            if (left != null)
            {
                if (right != null)
                {
                    length = Math.Max(left.Count(), right.Count());
                }
                else
                {
                    length = left.Count();
                }
            }
            else if (right != null)
            {
                length = right.Count();
            }

            this.mProperties["ProcessingInstructionCollection"] = new DiffList<IDiffElement>(length);
        }

        public void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProcessingInstructionCollection(this);
        }

        /// <summary>
        /// Deliberately empty: this diff forwards no collection to the ODX element visitor.
        /// </summary>
        public void Accept(VOdxElementVisitor visitor)
        {
        }

        public ProcessingInstructionCollectionDiff(VProcessingInstructionCollection left, VProcessingInstructionCollection right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields an Unknown diff with both sides null and an empty list of length 0.
        /// </summary>
        private ProcessingInstructionCollectionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

    }
}
