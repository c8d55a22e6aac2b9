/*
 * Holds the comparison of one simple value, such as a string, between a left and a right version
 * together with a DiffResult verdict. Visitors over the diff model reach it through
 * Accept(OdxDiffModelVisitor), and the collection and element diffs store it as a leaf in their
 * property dictionaries.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    [Serializable]
    public class PrimitiveTypeDiff<T> : IDiffElement
    {
        protected T mLeft;
        protected T mRight;
        protected DiffResult mResult;
        /// <summary>
        /// Both presence flags start true, and only the first constructor changes them, so the
        /// single-element and result-only constructors leave both reported as present.
        /// </summary>
        protected bool mHasLeft = true;
        protected bool mHasRight = true;

        public T Left { get { return mLeft; } set { mLeft = value; } }
        public T Right { get { return mRight; } set { mRight = value; } }
        public DiffResult Result { get { return mResult; } set { mResult = value; } }
        public bool HasLeft { get { return mHasLeft; } set { mHasLeft = value; } }
        public bool HasRight { get { return mHasRight; } set { mHasRight = value; } }

        public PrimitiveTypeDiff(T left, T right, DiffResult result,  bool hasLeft = true, bool hasRight = true)
        {
            mLeft = left;
            mRight = right;
            mResult = result;
            this.HasLeft = hasLeft;
            this.HasRight = hasRight;
        }

        /// <summary>
        /// Places the element on one side only: Added puts it in Right and Deleted in Left, e.g.
        /// ("x", Added) gives Left = default(T), Right = "x". Any other result stores the element
        /// nowhere.
        /// </summary>
        public PrimitiveTypeDiff(T element, DiffResult result)
        {
            mResult = result;
            switch (result)
            {
                case DiffResult.Added:
                    mRight = element;
                    break;
                case DiffResult.Deleted:
                    mLeft = element;
                    break;
            }
        }

        public PrimitiveTypeDiff(DiffResult result)
        {
            mResult = result;
        }

        public PrimitiveTypeDiff(T left, T right, bool hasLeft = true, bool hasRight = true)
            : this(left, right, DiffResult.Unknown, hasLeft, hasRight)
        {

        }

        private PrimitiveTypeDiff()
        {
            mResult = DiffResult.Unknown;
        }

        public void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPrimitiveType(this);
        }

        /// <summary>
        /// A leaf value has no ODX element to hand over, so the base version does nothing; it is
        /// virtual so derived types can supply a visit.
        /// </summary>
        public virtual void Accept(VOdxElementVisitor visitor)
        {

            return;
        }

        /// <summary>
        /// Nothing to release: a primitive diff holds no child diffs, unlike the dictionary-based
        /// diffs that recurse in CleanUp.
        /// </summary>
        public void CleanUp()
        {
            return;
        }
    }
}
