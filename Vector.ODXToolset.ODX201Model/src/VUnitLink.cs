/*
 * Represents a reference from an ODX element to a unit. The ODX link is stored and serialized,
 * while the resolved VUnit lives in a per-thread ThreadLocal slot that HasUnit or SetUnit fills,
 * and GetUnit reads only that slot. HasUnit resolves the link once under a lock and keeps the
 * outcome in a model cache created through the root element, which later calls read without
 * locking.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using Vector.ODXToolset.ODX201EventPublisher;

// ReSharper disable ConvertPropertyToExpressionBody


namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VUnitLink : VOdxElement
	{
		public VUnitLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			mpUnit = new ThreadLocal<VUnit>();
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}
		public VUnitLink(VUnitLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
	    // The copy gets its own thread-local slot, so a unit set on either object is not
	    // visible through the other.
	    mpUnit = new ThreadLocal<VUnit>();
		  if (iRhs.HasLink())
		  {
        // Only the link is cloned, owned by the new object; the resolved unit and the cache start
        // empty in the copy.
        ILink link = iRhs.GetLink().CloneLink(this);
		    InnerSetLink(link);
		  }
		}
	  public VUnitLink Clone(VOdxElement iParent)
	  {
	    return new VUnitLink(this, iParent);
	  }
    // pointer to ODX element
		public VUnit GetUnit()
		{
		  return mpUnit.Value;
		}
    /// <summary>
    /// Stores the unit for the current thread and passes it to the ODX link; the result is false
    /// when there is no ODX link, and OnChanged fires regardless.
    /// </summary>
    public bool SetUnit(VUnit iUnit, VOdxlink.VLinkType linkType)
    {
      bool result = InnerSetUnit(iUnit, linkType);
      OnChanged();
      return result;
    }
    private bool InnerSetUnit(VUnit iUnit, VOdxlink.VLinkType linkType)
    {
      mpUnit.Value = iUnit;
      if (HasLink() && GetLink().IsOdxlink())
      {
        var lLink = GetLink() as VOdxlink;
        if (lLink != null)
        {
          return lLink.SetReferencable(iUnit, linkType);
        }
      }
      return false;
    }
    /// <summary>
    /// The cache check is repeated inside the lock, so a thread that waited does not resolve again
    /// after another thread has created the cache.
    /// </summary>
    public bool HasUnit()
		{
      VUnitLink lock_object = this;
      VUnit ele = null;
		  if ((mpUnitCache != null) && mpUnitCache.TryGetResult(out ele))
		  {
        mpUnit.Value = ele;
        return (ele != null);
		  }
      lock (lock_object)
      {
        if ((mpUnitCache != null) && mpUnitCache.TryGetResult(out ele))
        {
          mpUnit.Value = ele;
          return (ele != null);
        }
        if (HasLink() && GetLink().IsOdxlink())
        {
          VOdxlink link = GetLink() as VOdxlink;
          if (link != null)
          {
            ele = null;
            if (link.Resolve())
            {
              ele = link.GetReferencable() as VUnit;
            }
          }
          // A failed resolution still creates a cache holding null; for a missing or non-ODX link
          // no cache is created.
          mpUnitCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, ele);
        }
        mpUnit.Value = ele;
        return (ele != null);
      }
    }
		// ILink functionality
		public ILink GetLink()
		{
			return mpLink;
		}
		public void SetLink(ILink iLink)
		{
      InnerSetLink(iLink);
			OnChanged();
		}
    /// <summary>
    /// The current ODX link is taken out of its target's reference list before it is replaced.
    /// </summary>
    private void InnerSetLink(ILink iLink)
    {
      if (HasLink())
      {
        if (GetLink().IsOdxlink())
        {
          if (GetLink().GetAsOdxlink().HasReferencable())
          {
            IReferencable refref = GetLink().GetAsOdxlink().GetReferencable();
            refref.References().Remove(GetLink().GetAsOdxlink());
          }
        }
      }
      mpLink = iLink;
    }
		public bool HasLink()
		{
			return mpLink != null;
		}
		// ILink functionality
		// IVisitable
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitUnitLink(this);
		}
		// IVisitable
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			return false;
		}
		// data-members
    // pointer to ODX element
    [NonSerialized]
    protected ThreadLocal<VUnit> mpUnit;
    /// <summary>
    /// mpUnit is not serialized, so a fresh, empty slot is created after deserialization.
    /// </summary>
    [OnDeserialized]
    private void OnDeserializedUnitLink(StreamingContext context)
    {
      mpUnit = new ThreadLocal<VUnit>();
    }
	  protected IModelCache<VUnit> mpUnitCache;

    protected ILink mpLink;
		// data-members
	}
}
