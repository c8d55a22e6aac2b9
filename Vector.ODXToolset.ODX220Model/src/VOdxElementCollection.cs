/*
 * Keeps an ordered list of model items behind both the model's own methods and IList<T>, and makes
 * itself the parent of each element it receives. Add routes through Insert, so both paths set the
 * parent; all other members pass straight to the inner List<T>. On cloning, CloneTo copies the
 * collection memberwise and CloneChildren then swaps in a new list of copied entries.
 */
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base of the model's collections: an ordered list that is itself an element and becomes the parent of the elements put into it.
    /// </summary>
    public abstract class VOdxElementCollection<T> : VOdxElement, IList<T>
    {
        /// <summary>
        /// Created per instance; the MemberwiseClone in CloneTo copies only this reference, which
        /// is why CloneChildren must replace it with a new list.
        /// </summary>
        protected List<T> mCollection = new List<T>();

        protected VOdxElementCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Method form of the count, beside the explicit ICollection&lt;T&gt;.Count property below;
        /// both read the same inner list.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        public T this[int iIndex]
        {
            get
            {
                return mCollection[iIndex];
            }
            set
            {
                mCollection[iIndex] = value;
            }
        }

        public void Add(T iElementToAdd)
        {
            // Appending goes through Insert at index Count so the parent is set in one place; with
            // 2 items held, the new one lands at index 2.
            Insert(mCollection.Count, iElementToAdd);
        }

        public void Insert(int iIndex, T iElement)
        {
            // T may be an interface or a type outside the model; such values, and null, are stored
            // without any parent change.
            VOdxElement tElement = iElement as VOdxElement;
            if (tElement != null)
            {
                tElement.SetParent(this);
            }
            mCollection.Insert(iIndex, iElement);
        }

        public bool Remove(T iElementToRemove)
        {
            // Removes only the first matching entry and returns false when none matches.
            return mCollection.Remove(iElementToRemove);
        }

        public void RemoveAt(int iIndex)
        {
            mCollection.RemoveAt(iIndex);
        }

        public int IndexOf(T iElement)
        {
            return mCollection.IndexOf(iElement);
        }

        public bool Contains(T iElement)
        {
            return mCollection.Contains(iElement);
        }

        public void Clear()
        {
            mCollection.Clear();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        int ICollection<T>.Count
        {
            get { return mCollection.Count; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        void ICollection<T>.CopyTo(T[] iArray, int iArrayIndex)
        {
            mCollection.CopyTo(iArray, iArrayIndex);
        }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // ConvertAll builds a new list in the same order, each entry passed through CloneChild
            // with this clone as parent; null and non-element entries are carried over as they
            // are. A clone of a 3-item collection thus gets its own list of 3 entries, and the
            // source list is left untouched.
            mCollection = mCollection.ConvertAll(CloneChild);
        }
    }
}
