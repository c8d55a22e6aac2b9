using System;

using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff class for the comparison of primitive values.
    /// </summary>
    [Serializable]
    public class PrimitiveTypeDiff<T> : IDiffElement
    {
        /// <summary>
        /// the left object on which comparison is based on.
        /// </summary>
        protected T mLeft;

        /// <summary>
        /// the right object on which comparison is based on.
        /// </summary>
        protected T mRight;

        /// <summary>
        /// the result of the comparison between the left and the right element.
        /// </summary>
        protected DiffResult mResult;

        /// <summary>
        /// Shows that there is a left object.
        /// </summary>
        protected bool mHasLeft = true;

        /// <summary>
        /// Shows that there is a right object.
        /// </summary>
        protected bool mHasRight = true;

        /// <summary>
        /// Diff constructor of this class. Delivers a left and a right value that shall
        /// be compared.
        /// </summary>
        /// <param name="left">The left element to use in the comparison</param>
        /// <param name="right">The right element to use in the comparison</param>
        /// <param name="result">The result of the comparison between left and right element</param>
        public PrimitiveTypeDiff(T left, T right, DiffResult result, bool hasLeft = true, bool hasRight = true)
        {
            // The flags are kept apart from the values because T may be a value type, where a
            // default value cannot signal a missing side.
            mLeft = left;
            mRight = right;
            mResult = result;
            HasLeft = hasLeft;
            HasRight = hasRight;
        }

        /// <summary>
        /// Diff constructor of this class. Delivers a left and a right value that shall
        /// be compared.
        /// </summary>
        /// <param name="left">The left element to use in the comparison</param>
        /// <param name="right">The right element to use in the comparison</param>
        public PrimitiveTypeDiff(T left, T right, bool hasLeft = true, bool hasRight = true)
            : this(left, right, DiffResult.Unknown, hasLeft, hasRight)
        {
        }

        /// <summary>
        /// Only the result is set here: Left and Right keep default(T) and both Has flags stay
        /// true.
        /// </summary>
        public PrimitiveTypeDiff(DiffResult result)
        {
            mResult = result;
        }

        /// <summary>
        /// Diff constructor of this class. Delivers a left and a right value that shall
        /// be compared.
        /// Here only one element has to be omitted; the difference class detects
        /// whether it is the last or the first (more intuitive than nulling one of both elements).
        /// </summary>
        /// <param name="element">The value at one specific side</param>
        /// <param name="result">The result of the comparison between left and right element</param>
        public PrimitiveTypeDiff(T element, DiffResult result)
        {
            // The side is chosen from the result: Added stores the value as Right, Deleted as
            // Left; any other result stores it nowhere. The Has flags stay true either way.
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

        /// <summary>
        /// Standard constructor of this class.
        /// </summary>
        private PrimitiveTypeDiff()
        {
            mResult = DiffResult.Unknown;
        }

        /// <summary>
        /// Get the left element of the comparison
        /// </summary>
        public T Left
        {
            get { return mLeft; }
            set { mLeft = value; }
        }

        /// <summary>
        /// Get the right element of the comparison
        /// </summary>
        public T Right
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

        /// <summary>
        /// Gets or sets the HasLeft flag.
        /// </summary>
        public bool HasLeft
        {
            get { return mHasLeft; }
            set { mHasLeft = value; }
        }

        /// <summary>
        /// Gets or sets the HasRight flag.
        /// </summary>
        public bool HasRight
        {
            get { return mHasRight; }
            set { mHasRight = value; }
        }

        /// <summary>
        /// Accepts a diff model object tree walker.
        /// </summary>
        /// <param name="visitor">The diff model object tree walker to accept. 
        /// Will throw an exception if null.</param>
        public void Accept(OdxDiffModelVisitor visitor)
        {
            // This is the only Accept that does any work; a null visitor throws here.
            visitor.VisitPrimitiveType<T>(this);
        }

        #region IDiffElement Members

        /// <summary>
        /// Does nothing, so a primitive value gives a VOdxElementVisitor no element to visit;
        /// subclasses may override it.
        /// </summary>
        public virtual void Accept(VOdxElementVisitor visitor)
        {
        }

        /// <summary>
        /// Holds no child diffs, so there is nothing to release.
        /// </summary>
        public void CleanUp()
        {
        }

        #endregion
    }
}
