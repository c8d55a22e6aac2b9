using System;
using System.Collections.Generic;
using System.Linq;

using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// General Diff-Container, inherited from List. 
    /// </summary>
    [Serializable]
    public class DiffList<T>:List<T>, IDiffElement
    {

        /// <summary>
        /// standard constructor of _DiffList_ with capacity
        /// </summary>
        public DiffList(int capacity)
            : base(capacity)
        {
            /* no-op */
        }

        /// <summary>
        /// standard constructor of _DiffList_
        /// </summary>
        public DiffList()
        {
            /* no-op */
        }

        #region Properties

        /// <summary>
        /// No constructor sets this, so it keeps the enum default until assigned.
        /// </summary>
        private DiffResult mResult;

        /// <summary>
        /// representative result of the list
        /// </summary>
        public DiffResult Result
        {
            get
            {
                return mResult; 
            }
            set
            {
                mResult = value;
            }
        }

        #endregion

        #region Methods

        /// <summary> 
        /// calls cleanup on all childs
        /// </summary>
        public void CleanUp()
        {
            IDiffElement iDiff;
            // Adding to or removing from this list while it is being enumerated throws
            // InvalidOperationException.
            foreach (T item in this)
            {
                // Null items and items that are not IDiffElement are skipped without error.
                iDiff = item as IDiffElement;
                if (null != iDiff)
                {
                    iDiff.CleanUp();
                }
            }

        }

        /// <summary>
        /// Calls accept for all Childs.
        /// </summary>
        public void Accept(OdxDiffModelVisitor visitor)
        {
            IDiffElement iDiff;
            // Children are visited in list order.
            foreach (T item in this)
            {
                iDiff = item as IDiffElement;
                if (null != iDiff)
                {
                    iDiff.Accept(visitor);
                }
            }

        }


        /// <summary>
        /// Calls accept for all Childs.
        /// </summary>
        public virtual void Accept(VOdxElementVisitor visitor)
        {
            // Only this overload is virtual. A derived list can replace the element-visitor walk
            // but not the diff-visitor walk.
            IDiffElement iDiff;
            foreach (T item in this)
            {
                iDiff = item as IDiffElement;
                if (null != iDiff)
                {
                    iDiff.Accept(visitor);
                }
            }

        }


        #endregion
    }
}
