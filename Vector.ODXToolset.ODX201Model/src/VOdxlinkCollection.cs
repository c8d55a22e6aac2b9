/*
 * An ODX element tagged OT_Odxlinks that holds VOdxlink children in a HashSet. Count, Add, Remove,
 * Clear and GetAsOdxElementCollection go through a recursive reader-writer lock that is rebuilt
 * after deserialization. Add, Remove and Clear call OnChanged while still holding the write lock.
 * While a document is read, HandleTag feeds OT_Odxlink children into Add. Both constructors take
 * the root element and file info from the given parent, and the copy constructor clones every link
 * so the copies belong to the new collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VOdxlinkCollection : VOdxElement, IOdxElementCollection, System.Collections.Generic.IEnumerable<VOdxlink>
    {
        /// <summary>
        /// A HashSet, so a link already present (by VOdxlink's equality) is not stored twice and
        /// Add returns false.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<VOdxlink> mCollection;

        /// <summary>
        /// The lock is not serialized; it is recreated after deserialization.
        /// </summary>
        [System.NonSerialized]
        private System.Threading.ReaderWriterLockSlim _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext iContext)
        {
            // Recreates the lock that serialization leaves out; otherwise every locked member
            // would fail on a deserialized instance.
            _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
        }

        public VOdxlinkCollection(VOdxElement iParent): base(iParent)
        {
            this.mCollection = new System.Collections.Generic.HashSet<VOdxlink>();
            // Root element and file info come from iParent, so iParent must not be null.
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_Odxlinks);
            this.mOdxFileInfo = iParent.OdxFileInfo;
        }

        public VOdxlinkCollection(VOdxlinkCollection iRhs, VOdxElement iParent): base(iRhs, iParent)
        {
            this.mCollection = new System.Collections.Generic.HashSet<VOdxlink>();
            this.SetRootElement(iParent.GetRootElement());
            // Each link is cloned with this collection as its parent, so the copy shares no link
            // objects with iRhs.
            foreach (var e in iRhs.mCollection)
            {
                this.mCollection.Add(e.Clone(this));
            }
            this.SetRootElement(iParent.GetRootElement());
            this.mOdxFileInfo = iParent.OdxFileInfo;
        }

        /// <summary>
        /// Get number of containing elements.
        /// </summary>
        public int Count()
        {
            try
            {
                // A read lock lets several readers count at once while excluding writers.
                _lock.EnterReadLock();
                return this.mCollection.Count;
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
        }

        /// <summary>
        /// Adds a VOdxlink object "iElementToAdd" to the hash set.
        /// </summary>
        public bool Add(VOdxlink iElementToAdd)
        {
            try
            {
                _lock.EnterWriteLock();
                var res = this.mCollection.Add(iElementToAdd);
                // OnChanged runs even when Add returns false for a duplicate, and it runs inside
                // the write lock; the recursive policy lets the same thread enter this
                // collection's lock again.
                this.OnChanged();
                return res;
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Removes the element "iElementToRemove" from the hash set.
        /// </summary>
        public bool Remove(VOdxlink iElementToRemove)
        {
            try
            {
                _lock.EnterWriteLock();
                var res = this.mCollection.Remove(iElementToRemove);
                // As with Add, the change notification is raised even when the link was not
                // present and nothing was removed.
                this.OnChanged();
                return res;
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Removes all values from the hash set.
        /// </summary>
        public void Clear()
        {
            try
            {
                _lock.EnterWriteLock();
                this.mCollection.Clear();
                // Notifies once for the whole clear, including when the set was already empty.
                this.OnChanged();
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        /// <summary>
        /// Returns an enumerator over the elements in the hash set.
        /// </summary>
        public new System.Collections.Generic.IEnumerator<VOdxlink> GetEnumerator()
        {
            // Declared with new, so this enumerator is used only when the static type is
            // VOdxlinkCollection; a VOdxElement reference reaches the base method instead.
            return this.mCollection.GetEnumerator();
        }

        /// <summary>
        /// Get as IOdxElementCollection.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            try
            {
                _lock.EnterReadLock();
                // Built under the read lock as a separate collection: it holds the same link
                // objects, but later Add or Remove calls here do not change it.
                VOdxElementCollection ret = new VOdxElementCollection();
                foreach (VOdxlink o in this.mCollection)
                {
                    ret.Add(o);
                }
                return ret;
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
        }

        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Only VOdxlink elements are accepted; anything else returns false before the tag is
            // looked at.
            VOdxlink elem = iElement as VOdxlink;
            if (elem == null)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_Odxlink:
                    // Returns true under OT_Odxlink even when Add ignored the link as a duplicate.
                    this.Add(elem);
                    return true;
                default:
                {
                    return false;
                }
            }
        }

        public override void Accept(VOdxElementVisitor visitor)
        {

        }

        public void CopyTo(VOdxlink[] array, int arrayIndex)
        {
            // HashSet.CopyTo throws if the array from arrayIndex onward is too small to hold every
            // link.
            this.mCollection.CopyTo(array, arrayIndex);
        }

        public bool IsReadOnly
        {
            // Always reports the collection as writable.
            get { return false; }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator walks the same set as the generic one.
            return this.mCollection.GetEnumerator();
        }

    }


}
