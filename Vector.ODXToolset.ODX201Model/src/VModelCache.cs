/*
 * Holds computed results tied to one revision of the model. Each cache records the RevisionNumber
 * of a root VOdxElement when it is built, and it counts as up to date only while that number is
 * unchanged. The three ModelCacheRef variants hold one fixed result and never read their context
 * arguments. ModelCacheSnRef computes a result per context on first request and keeps it in a
 * dictionary. Once the revision differs, TryGetResult returns false with a default value, and
 * nothing here refreshes the cache, so the caller must build a new one.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class ModelCacheRef<TTargetType> : IModelCache<TTargetType>
    {
        private readonly ulong mGlobalRevisionNumber;

        [NonSerialized]
        private readonly VOdxElement mRootElement;

        private readonly TTargetType mTarget;

        public ModelCacheRef(TTargetType target, VOdxElement rootElement)
        {
            mTarget = target;
            mRootElement = rootElement;

            // Snapshot of the revision at build time. For example, a cache built while the root
            // reads 7 answers while it still reads 7 and refuses once it reads 8.
            mGlobalRevisionNumber = rootElement.RevisionNumber;
        }

        #region IModelCache

        /// <summary>
        /// A stale cache yields default(TTargetType), which is null for reference types and zero
        /// for numbers. Callers must test the return value, not the target.
        /// </summary>
        public bool TryGetResult(out TTargetType target)
        {
            if (IsUpToDate)
            {
                target = mTarget;
                return true;
            }

            target = default(TTargetType);
            return false;
        }

        public bool IsUpToDate
        {
            // Plain equality, so any change of the number, up or down, makes the cache stale for
            // good.
            get { return mRootElement.RevisionNumber == mGlobalRevisionNumber; }
        }

        #endregion
    }

    [Serializable]
    public class ModelCacheRef<TTargetType, TContextType> : IModelCache<TTargetType, TContextType>
        where TContextType : class
    {
        private readonly ulong mGlobalRevisionNumber;

        [NonSerialized]
        private readonly VOdxElement mRootElement;

        private readonly TTargetType mTarget;

        public ModelCacheRef(TTargetType target, VOdxElement rootElement)
        {
            mTarget = target;
            mRootElement = rootElement;

            mGlobalRevisionNumber = rootElement.RevisionNumber;
        }

        #region IModelCache<TTargetType,TContextType>

        /// <summary>
        /// The context is never read; any value, null included, gets the same stored target.
        /// </summary>
        public bool TryGetResult(TContextType context, out TTargetType target)
        {
            if (IsUpToDate)
            {
                target = mTarget;
                return true;
            }

            target = default(TTargetType);
            return false;
        }

        public bool IsUpToDate
        {
            get { return mRootElement.RevisionNumber == mGlobalRevisionNumber; }
        }

        #endregion
    }

    [Serializable]
    public class ModelCacheRef<TTargetType, TContextType1, TContextType2> : IModelCache<TTargetType, TContextType1, TContextType2>
        where TContextType1 : class
        where TContextType2 : class
    {
        private readonly ulong mGlobalRevisionNumber;

        [NonSerialized]
        private readonly VOdxElement mRootElement;

        private readonly TTargetType mTarget;

        public ModelCacheRef(TTargetType target, VOdxElement rootElement)
        {
            mTarget = target;
            mRootElement = rootElement;

            mGlobalRevisionNumber = rootElement.RevisionNumber;
        }

        #region IModelCache<TTargetType,TContextType1,TContextType2>

        /// <summary>
        /// Neither context affects the outcome; only the revision check decides.
        /// </summary>
        public bool TryGetResult(TContextType1 context1, TContextType2 context2, out TTargetType target)
        {
            if (IsUpToDate)
            {
                target = mTarget;
                return true;
            }

            target = default(TTargetType);
            return false;
        }

        public bool IsUpToDate
        {
            get { return mRootElement.RevisionNumber == mGlobalRevisionNumber; }
        }

        #endregion
    }

    [Serializable]
    public class ModelCacheSnRef<TTargetType, TContextType> : IModelCache<TTargetType, TContextType>
        where TContextType : class
    {
        private readonly ulong mGlobalRevisionNumber;

        [NonSerialized]
        private readonly VOdxElement mRootElement;

        /// <summary>
        /// Called at most once per distinct context while the cache stays current.
        /// </summary>
        private readonly Func<TContextType, TTargetType> mGetTarget;
        /// <summary>
        /// Keys compare by the context type's Equals and GetHashCode, so contexts equal by those
        /// rules share one entry.
        /// </summary>
        private readonly Dictionary<TContextType, TTargetType> mTargets = new Dictionary<TContextType, TTargetType>();

        public ModelCacheSnRef(Func<TContextType, TTargetType> getTarget, VOdxElement rootElement)
        {
            mGetTarget = getTarget;
            mRootElement = rootElement;

            mGlobalRevisionNumber = rootElement.RevisionNumber;
        }

        #region IModelCache<TTargetType,TContextType>

        public bool TryGetResult(TContextType context, out TTargetType target)
        {
            // A null context returns false even on a current cache, because a Dictionary key
            // cannot be null.
            if (IsUpToDate && (context != null))
            {
                if (mTargets.TryGetValue(context, out target))
                {
                    return true;
                }
                // Miss path: the first call with context A runs mGetTarget(A) and stores the
                // result, and a later call with A returns it without calling the factory. If
                // mGetTarget throws, nothing is stored and the exception reaches the caller.
                target = mGetTarget(context);
                mTargets.Add(context, target);
                return true;
            }
            target = default(TTargetType);
            return false;
        }

        public bool IsUpToDate
        {
            // Stale entries stay in mTargets but are never returned, because every lookup first
            // passes this check.
            get { return mRootElement.RevisionNumber == mGlobalRevisionNumber; }
        }

        #endregion
    }
}
