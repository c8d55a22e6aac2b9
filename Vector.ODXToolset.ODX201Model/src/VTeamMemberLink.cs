/*
 * Holds a reference from an ODX element to a team member. The ODX link in mpLink is the stored,
 * serialized part, while the resolved VTeamMember is kept per thread in a ThreadLocal slot.
 * HasTeamMember resolves the ODX link once under a lock, keeps the outcome in a model cache
 * created through the root element, and copies the cached result into the calling thread's slot.
 * GetTeamMember only reads that slot, so on a thread that has not called HasTeamMember or
 * SetTeamMember it returns null. Replacing the link first removes the old link from its target's
 * reference list.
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
	public class VTeamMemberLink : VOdxElement
	{
		public VTeamMemberLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			mpTeamMember = new ThreadLocal<VTeamMember>();
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement.GetRootElement());
		}
		public VTeamMemberLink(VTeamMemberLink iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
	    // The copy gets its own thread-local slot, so a resolved team member set on either
	    // object is not visible through the other.
	    mpTeamMember = new ThreadLocal<VTeamMember>();
		  if (iRhs.HasLink())
		  {
        // The link is cloned with this object as its owner; the resolved team member and the cache
        // are not copied, so the copy resolves afresh.
        ILink link = iRhs.GetLink().CloneLink(this);
		    InnerSetLink(link);
		  }
		}
	  public VTeamMemberLink Clone(VOdxElement iParent)
	  {
	    return new VTeamMemberLink(this, iParent);
	  }
    // pointer to ODX element
		public VTeamMember GetTeamMember()
		{
		  return mpTeamMember.Value;
		}
    /// <summary>
    /// Sets the member for the calling thread only and passes it on to the ODX link; it returns
    /// false when there is no link or the link is not an ODX link, and OnChanged runs in every
    /// case.
    /// </summary>
    public bool SetTeamMember(VTeamMember iTeamMember, VOdxlink.VLinkType linkType)
    {
      bool result = InnerSetTeamMember(iTeamMember, linkType);
      OnChanged();
      return result;
    }
    private bool InnerSetTeamMember(VTeamMember iTeamMember, VOdxlink.VLinkType linkType)
    {
      mpTeamMember.Value = iTeamMember;
      if (HasLink() && GetLink().IsOdxlink())
      {
        var lLink = GetLink() as VOdxlink;
        if (lLink != null)
        {
          return lLink.SetReferencable(iTeamMember, linkType);
        }
      }
      return false;
    }
    /// <summary>
    /// Double-checked: the lock-free cache read serves the common case, and the second read inside
    /// the lock keeps two threads from both resolving and creating caches.
    /// </summary>
    public bool HasTeamMember()
		{
      VTeamMemberLink lock_object = this;
      VTeamMember ele = null;
		  if ((mpTeamMemberCache != null) && mpTeamMemberCache.TryGetResult(out ele))
		  {
        mpTeamMember.Value = ele;
        return (ele != null);
		  }
      lock (lock_object)
      {
        if ((mpTeamMemberCache != null) && mpTeamMemberCache.TryGetResult(out ele))
        {
          mpTeamMember.Value = ele;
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
              ele = link.GetReferencable() as VTeamMember;
            }
          }
          // The cache is created even when resolution failed, so a null result is also remembered;
          // for a missing or non-ODX link no cache is made, and later calls take the lock each
          // time.
          mpTeamMemberCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache(this, ele);
        }
        mpTeamMember.Value = ele;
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
    /// Detaches the old ODX link from its target's reference list before replacing it, so the
    /// target does not keep a back-reference to a link this object no longer holds.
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
			visitor.VisitTeamMemberLink(this);
		}
		// IVisitable
		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
		{
			return false;
		}
		// data-members
    // pointer to ODX element
    [NonSerialized]
    protected ThreadLocal<VTeamMember> mpTeamMember;
    /// <summary>
    /// The thread-local slot is not serialized, so it is rebuilt empty after deserialization, and
    /// the member must be resolved again through HasTeamMember.
    /// </summary>
    [OnDeserialized]
    private void OnDeserializedTeamMemberLink(StreamingContext context)
    {
      mpTeamMember = new ThreadLocal<VTeamMember>();
    }
	  protected IModelCache<VTeamMember> mpTeamMemberCache;

    protected ILink mpLink;
		// data-members
	}
}
