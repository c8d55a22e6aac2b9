/*
 * Keeps a set of VOdxlink objects and resolves them. Add, Remove and Count go through a recursive
 * reader-writer lock, which is left out of serialization and rebuilt after deserialization.
 * ResolveReferences calls Resolve on each link. Unless it is quiet, it publishes a warning event
 * through each failed link's root element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VOdxLinkSet
    {
        /// <summary>
        /// A HashSet, so adding a link already present (by VOdxlink's equality) returns false and
        /// leaves the set unchanged.
        /// </summary>
        private readonly System.Collections.Generic.HashSet<VOdxlink> mOdxlinkSet;

        /// <summary>
        /// Left out of serialization, so after deserialization this field is null until
        /// OnDeserialized replaces it; SupportsRecursion lets a thread that already holds the lock
        /// enter it again.
        /// </summary>
        [System.NonSerialized]
        private System.Threading.ReaderWriterLockSlim _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);

        public VOdxLinkSet()
        {
            mOdxlinkSet = new HashSet<VOdxlink>();
        }

        /// <summary>
        /// Rebuilds the lock after deserialization; without it Add, Remove and Count would hit a
        /// null lock on a deserialized instance.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext iContext)
        {
            _lock = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.SupportsRecursion);
        }

        public void ResolveReferences(bool iQuiet)
        {
            // Quiet mode still resolves every link but ignores the results and publishes nothing.
            if (iQuiet == true)
            {
                foreach (VOdxlink link in mOdxlinkSet)
                {
                    link.Resolve();
                }
            }
            else
            {
                foreach (VOdxlink link in mOdxlinkSet)
                {
                    if (link.Resolve() == false)
                    {
                        // For ID-REF "A" with no DOCREF or DOCTYPE this builds "Unable to Resolve
                        // OdxLink (ID-REF = 'A').".
                        StringBuilder msg = new StringBuilder();
                        msg.Append("Unable to Resolve OdxLink (");
                        msg.Append("ID-REF = '" + link.GetIdRef() + "'");
                        if (link.HasDocref())
                        {
                            msg.Append(" DOCREF = '" + link.GetDocref() + "' ");
                        }
                        if (link.HasDoctype())
                        {
                            msg.Append(" DOCTYPE = '" + VEnumMapper.Instance().GetDoctypeStr(link.GetDoctype()) + "'");
                        }
                        msg.Append(").");

                        // Each warning is published on the root of the link's own tree, so links
                        // from different trees report to different roots.
                        VOdx odxRoot = link.GetRootElement();
                        odxRoot.Publish(new VCouldNotResolveLinkEvent(VEventType.Warning,  msg.ToString(), link));
                    }
                }
            }
        }

        public bool Add(VOdxlink iOdxLink)
        {
            try
            {
                // Entered inside try so that finally runs on every path; the IsWriteLockHeld check
                // skips the exit when entering failed.
                _lock.EnterWriteLock();
                return mOdxlinkSet.Add(iOdxLink);
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        public bool Remove(VOdxlink iOdxLink)
        {
            try
            {
                _lock.EnterWriteLock();
                return mOdxlinkSet.Remove(iOdxLink);
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        public int Count()
        {
            try
            {
                // A read lock lets several threads count at once while keeping writers out.
                _lock.EnterReadLock();
                return mOdxlinkSet.Count;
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
        /// Returns the live set rather than a copy, so later Add and Remove calls show through it.
        /// </summary>
        public System.Collections.Generic.HashSet<VOdxlink> OdxlinkSet
        {
            get { return mOdxlinkSet; }
        }
    }
}
