using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Defines a list structure for VOdxElements
    /// </summary>
    [Serializable]
    public class VOdxElementCollection : IList<VOdxElement>, IEnumerable
    {
        // Collection for odx elements
        private List<VOdxElement> mCollection;


        /// <summary>
        /// Constructor
        /// </summary>
        public VOdxElementCollection()
        {
            mCollection = new List<VOdxElement>();
        }

        /// <summary>
        /// Remove an element at the specified index
        /// </summary>
        /// <param name="index">Index location of item to be removed</param>
        public void RemoveAt(int index)
        {
            // This removes the element at the given index, even when duplicates exist or the entry
            // is null.
            mCollection.RemoveAt(index);
        }

        /// <summary>
        /// Remove first occurance of an element in the collection
        /// </summary>
        /// <param name="iElementToRemove">Item to remove</param>
        public bool Remove(VOdxElement iElementToRemove)
        {
            // A null argument returns false without touching the list, even if the list holds null
            // entries.
            if( iElementToRemove != null )
            {
                return mCollection.Remove( iElementToRemove );
            }

            return false;
        }

        /// <summary>
        /// Insert item in the collection
        /// </summary>
        /// <param name="index">Position in which to insert the item</param>
        /// <param name="item">Value of the item to insert</param>
        public void Insert(int index, VOdxElement item)
        {
            // Null items and duplicates are accepted; only Remove treats null specially.
            mCollection.Insert( index, item );
        }

        /// <summary>
        /// indexer for direct access
        /// </summary>
        public VOdxElement this[ int iValue ]
        {
            get
            {
                return mCollection[ iValue ] as VOdxElement;
            }
            set
            {
                mCollection[ iValue ] = value;
            }
        }

        /// <summary>
        /// return the count of elements in the container
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }

        #region IList<VOdxElement> Members


        public IEnumerator<VOdxElement> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion

        #region ICollection<VOdxElement> Members

        public VOdxElement Find(Predicate<VOdxElement> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VOdxElement> FindAll(Predicate<VOdxElement> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public Boolean Contains(VOdxElement item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VOdxElement> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VOdxElement> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VOdxElement> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void Clear()
        {
            mCollection.Clear();
        }

        public void ForEach(Action<VOdxElement> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VOdxElement item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VOdxElement item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VOdxElement item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// No null or duplicate check is done.
        /// </summary>
        public void Add(VOdxElement item)
        {
            mCollection.Add(item);
        }

        public void CopyTo(VOdxElement[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VOdxElement>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            // Always writable; nothing here blocks changes while an enumerator is open, and List's
            // enumerator then throws on its next step.
            get { return false; }
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
