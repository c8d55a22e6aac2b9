/*
 * Keeps a multimap from an IDREF string to the referencable elements registered under it, guarded
 * by a recursive reader-writer lock. Insert and Remove take the write lock, and the lookups take
 * the read lock. Insert adds an element under a key without duplicates and creates the key's list
 * on first use. Remove deletes the key once its list becomes empty. Find picks, among the elements
 * under one IDREF, the one whose enclosing category or layer short name equals the requested
 * document reference.
 */
namespace Vector.ODXToolset.ODX201Model
{

    [System.SerializableAttribute()]
    public class VIdRefMap
    {

        // map of IDREFs
        // Key			:IDREF
        // Value		:List of IReferencable(s)
        private readonly System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IReferencable>> mIdRefMultiMap;

        /// <summary>
        /// The lock is excluded from serialization, so it must be rebuilt on the way back in.
        /// </summary>
        [System.NonSerializedAttribute()]
        private System.Threading.ReaderWriterLockSlim _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

        [System.Runtime.Serialization.OnDeserializingAttribute()]
        private void OnDeserializing(System.Runtime.Serialization.StreamingContext context)
        {
            // Field initializers do not run when the formatter creates the object, so without this
            // line `_lock` would be null and every method would throw.
            _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
        }

        /// <summary>
        /// The constructor
        /// </summary>

        public VIdRefMap()
        {
            this.mIdRefMultiMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<IReferencable>>();
        }

        public void Insert(string iKey, IReferencable referencable)
        {
            // The lookup, create and add run under one write lock, so two concurrent inserts for a
            // new key cannot each create their own list.
            _lock.EnterWriteLock();
            try
            {
                System.Collections.Generic.List<IReferencable> ReferencableList = null;
                // Get the ReferencableList
                if (mIdRefMultiMap.ContainsKey(iKey))
                {
                    ReferencableList = mIdRefMultiMap[iKey];
                }
                // Create an entry in the dictionary if ReferencableList is null
                if (ReferencableList == null)
                {
                    ReferencableList = new System.Collections.Generic.List<IReferencable>();
                    // The new list is stored in the map before the element is added, so the Add
                    // below fills the list the map already holds.
                    mIdRefMultiMap[iKey] = ReferencableList;
                }
            // If ReferencableList already contains the IReferencable, do nothing
            else if (ReferencableList.Contains(referencable))
                {
                    // This skips a duplicate, as judged by the element's Equals. Calling
                    // Insert("A", x) twice leaves one entry. Returning here still passes through
                    // the finally that releases the lock.
                    return;
                }
                ReferencableList.Add(referencable);
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        public void Remove(string iKey, IReferencable referencable)
        {
            _lock.EnterWriteLock();
            try
            {
                if (mIdRefMultiMap.ContainsKey(iKey))
                {
                    System.Collections.Generic.List<IReferencable> referencables = mIdRefMultiMap[iKey];
                    if (referencables == null)
                    {
                        return;
                    }
                    // Removing an element that is not in the list leaves the list unchanged.
                    referencables.Remove(referencable);
                    if (referencables.Count == 0)
                    {
                        // Dropping the emptied key makes ContainsKey and Count stop reporting it.
                        // For example, inserting x under "A" and then removing x leaves no "A"
                        // key.
                        mIdRefMultiMap.Remove(iKey);
                    }
                }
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
        /// Returns IReferencable
        /// </summary>

        public IReferencable Find(
            string iIdRef,
            string iDocRef,
            VDoctype iDocType,
            VOdxlink iOdxlinkToResolve)
        {
            _lock.EnterReadLock();
            try
            {
                // check the iDocRef and iDocType
                // iDocRef =	NULL && iDocType == Document -> error
                // iDocRef != NULL && iDocType != Document -> error 
                if ((string.IsNullOrEmpty(iDocRef) && (iDocType != VDoctype.endDoctype)) ||
                    ((!string.IsNullOrEmpty(iDocRef)) && (iDocType == VDoctype.endDoctype)))
                {
                    // The document reference and type must agree. An empty reference needs
                    // endDoctype, and a non-empty one needs any other type. So ("X", "", DO_Layer)
                    // returns null.
                    return null;
                }

                // return null if IdRef is not found
                if (!mIdRefMultiMap.ContainsKey(iIdRef))
                {
                    return null;
                }

                // Traverse through each IReferencable for IdRef
                System.Collections.Generic.List<IReferencable> referencables = mIdRefMultiMap[iIdRef];

                foreach (IReferencable referencable in referencables)
                {
                    VOdxElement element = referencable.GetOdxElement();

                    VOdxElement category = null;

                    if (iDocRef == null)
                    {
                        // This path is reached only with a null reference and endDoctype. The
                        // overwritten parameters persist, so later iterations compare against the
                        // same derived short name with container matching.
                        iDocType = VDoctype.DO_Container;
                        // we have to determine the document reference (due to 
                        // DOCREF was missing in resolving link)
                        category = VOdxLinkUtil.GetCategory(iOdxlinkToResolve);
                        if (category != null)
                        {
                            iDocRef = VOdxLinkUtil.GetShortName(category);
                        }
                        else
                        {
                            // If the link being resolved has no category, the first element under
                            // the IDREF is returned unchecked.
                            return referencable;
                        }
                    }

                    // Layer lookups compare against the element's enclosing layer; every other
                    // type compares against its category.
                    if (iDocType == VDoctype.DO_Layer)
                    {
                        category = VOdxLinkUtil.GetLayer(element);
                    }
                    else
                    {
                        category = VOdxLinkUtil.GetCategory(element);
                    }
                    if (category != null)
                    {
                        string docRef = VOdxLinkUtil.GetShortName(category);
                        if (iDocRef == docRef)
                        {
                            // The comparison is ordinal string equality, and the first match in
                            // insertion order wins.
                            return referencable;
                        }
                    }
                }
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
            // This is reached when no element matched; the finally has already released the read
            // lock.
            return null;

        }

        public int Count()
        {
            _lock.EnterReadLock();
            try
            {
                // This counts distinct IDREF keys, not the total number of stored elements.
                return mIdRefMultiMap.Count;
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
        }

        public bool ContainsKey(string key)
        {
            _lock.EnterReadLock();
            try
            {
                return this.mIdRefMultiMap.ContainsKey(key);
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
        }

        public System.Collections.Generic.List<IReferencable> GetReferencables(string key)
        {
            _lock.EnterReadLock();
            try
            {
                System.Collections.Generic.List<IReferencable> value;
                if (this.mIdRefMultiMap.TryGetValue(key, out value))
                {
                    // The stored list itself is returned, so a caller reading it outside the lock
                    // sees later Insert and Remove changes.
                    return value;
                }
                return null;
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
        }
    }
}
