/*
 * Caches values computed from a pair of context objects, valid only while the root element's
 * RevisionNumber equals the value captured when the cache was built. Once the revision moves on,
 * the cache only reports failure, so its owner must build a new one; VParamLink does this when a
 * lookup fails. ModelCacheFactory builds reference and short-name caches bound to the given
 * element's root. The context arguments passed to the factory serve only to fix the generic type
 * arguments.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public class ModelCacheSnRef<TTargetType, TContextType1, TContextType2> :
    IModelCache<TTargetType, TContextType1, TContextType2>
    where TContextType1 : class
    where TContextType2 : class
  {
    public ModelCacheSnRef(Func<TContextType1, TContextType2, TTargetType> getTarget, VOdxElement rootElement)
    {
      mGetTarget = getTarget;
      mRootElement = rootElement;
      // This snapshot is the only staleness check, so any change that bumps the root's revision
      // invalidates every entry at once.
      mGlobalRevisionNumber = rootElement.RevisionNumber;
    }

    #region IModelCache<TTargetType> Members

    public bool TryGetResult(TContextType1 context1, TContextType2 context2, out TTargetType target)
    {
      if (IsUpToDate)
      {
        // Only the pair where both are null is refused; a single null context is still computed
        // and cached.
        if ((context1 == null) && (context2 == null))
        {
          target = default(TTargetType);
          return false;
        }
        // Tuple equality compares its components with their own Equals, so repeated calls with the
        // same two objects land on the same entry.
        Tuple<TContextType1, TContextType2> contextKey = new Tuple<TContextType1, TContextType2>(context1, context2);
        if (mTargets.TryGetValue(contextKey, out target))
        {
          return true;
        }
        // On a miss the getter runs once and its result is stored even when it is null, so a
        // failed resolution is not retried until the cache is replaced.
        target = mGetTarget(context1, context2);
        mTargets.Add(contextKey, target);
        return true;
      }
      // Stale cache: nothing is computed and the caller gets the default value with false.
      target = default(TTargetType);
      return false;
    }

    public bool IsUpToDate
    {
      get { return mRootElement.RevisionNumber == mGlobalRevisionNumber; }
    }

    #endregion

    private readonly ulong mGlobalRevisionNumber;
    [NonSerialized]
    private readonly VOdxElement mRootElement;
    private readonly Func<TContextType1, TContextType2, TTargetType> mGetTarget;
    /// <summary>
    /// Grows by one entry per distinct context pair and is never cleared; its entries are discarded
    /// only when the owner replaces the whole cache.
    /// </summary>
    private readonly Dictionary<Tuple<TContextType1, TContextType2>, TTargetType> mTargets =
      new Dictionary<Tuple<TContextType1, TContextType2>, TTargetType>();
  }

  [Serializable]
  public class ModelCacheFactory
  {
    public IModelCache<TTargetType> CreateRefModelCache<TTargetType>(VOdxElement element, TTargetType target)
    {
      // The element is used only to find its root, whose revision number the new cache watches.
      return new ModelCacheRef<TTargetType>(target, element.GetRootElement());
    }

    public IModelCache<TTargetType, TContextType> CreateRefModelCache<TTargetType, TContextType>(VOdxElement element, TContextType context, TTargetType target) where TContextType : class
    {
      return new ModelCacheRef<TTargetType, TContextType>(target, element.GetRootElement());
    }

    public IModelCache<TTargetType, TContextType1, TContextType2> CreateRefModelCache<TTargetType, TContextType1, TContextType2>(VOdxElement element, TContextType1 context1, TContextType2 context2, TTargetType target)
      where TContextType1 : class
      where TContextType2 : class
    {
      return new ModelCacheRef<TTargetType, TContextType1, TContextType2>(target, element.GetRootElement());
    }

    public IModelCache<TTargetType, TContextType> CreateSnRefModelCache<TTargetType, TContextType>(VOdxElement element, TContextType context, Func<TContextType, TTargetType> func) where TContextType : class
    {
      return new ModelCacheSnRef<TTargetType, TContextType>(func, element.GetRootElement());
    }

    public IModelCache<TTargetType, TContextType1, TContextType2> CreateSnRefModelCache<TTargetType, TContextType1, TContextType2>(
      VOdxElement element,
      TContextType1 context1,
      TContextType2 context2,
      Func<TContextType1, TContextType2, TTargetType> func)
      where TContextType1 : class
      where TContextType2 : class
    {
      return new ModelCacheSnRef<TTargetType, TContextType1, TContextType2>(func, element.GetRootElement());
    }
  }

}
