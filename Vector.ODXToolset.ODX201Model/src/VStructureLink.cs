using System;
using System.Runtime.Serialization;
using System.Threading;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// 7.6.9.2
  /// </summary>
  [Serializable]
  public class VStructureLink : VOdxElement
  {

    #region Constructors

    /// <summary>
    /// Constructor for the deserialize process
    /// </summary>
    /// <param name="iOdxElement">The parent element</param>
    /// <param name="iOdxTagEnum">The tag of this element</param>
    public VStructureLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      // Each thread keeps its own resolved structure, so threads resolving at once do not
      // overwrite each other's result.
      mpStructure = new ThreadLocal<VStructure>();

      SetOdxTag(iOdxTagEnum);

      SetRootElement(iOdxElement.GetRootElement());
    }

    /// <summary>
    /// Copy Constructor
    /// </summary>
    /// <param name="iRhs">Copy source</param>
    /// <param name="iParent">The parent of the new link</param>
    public VStructureLink(VStructureLink iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // The copy gets its own per-thread holder, so a structure set on one link is not seen
      // through the other.
      mpStructure = new ThreadLocal<VStructure>();

      if (iRhs.HasLink())
      {
        // The link is cloned with this object as parent so the copy owns its reference.
        ILink link = iRhs.GetLink().CloneLink(this);
        InnerSetLink(link);
      }
    }

    #endregion


    #region Clone

    /// <summary>
    /// Performs a deep clone on this object
    /// </summary>
    /// <param name="iParent">The parent of the cloned object</param>
    /// <returns>Deep copy</returns>
    public VStructureLink Clone(VOdxElement iParent)
    {
      return new VStructureLink(this, iParent);
    }

    #endregion

    #region Getter and Setter

    /// <summary>
    /// Returns the Structure referenced by this link
    /// </summary>
    public VStructure GetStructure()
    {
      return mpStructure.Value;
    }

    /// <summary>
    /// Sets the given Structure as link destination
    /// </summary>
    /// <param name="iStructure"></param>
    public bool SetStructure(VStructure iStructure, VOdxlink.VLinkType linkType)
    {
      // OnChanged is raised even when the link could not take the target.
      bool retVal = InnerSetStructure(iStructure, linkType);
      OnChanged();
      return retVal;
    }

    /// <summary>
    /// Helper, which sets the reference and evaluates the success
    /// </summary>
    /// <param name="iStructure"></param>
    private bool InnerSetStructure(VStructure iStructure, Vector.ODXToolset.ODX201Model.VOdxlink.VLinkType linkType)
    {
      // The local value is set even when there is no id link, in which case false is returned.
      mpStructure.Value = iStructure;

      if (HasLink())
      {
        if (GetLink().IsOdxlink())
        {
          VOdxlink link = GetLink() as VOdxlink;
          if (link != null)
          {
            return link.SetReferencable(iStructure, linkType);
          }
        }
      }

      return false;
    }


    /// <summary>
    /// Returns a Boolean value indicating whether this link has a reference set or not.
    /// </summary>
    public Boolean HasStructure()
    {
      // Fast path without the lock; a cached result is copied into this thread's slot.
      VStructure result = null;
      if ((mpStructureCache != null) && mpStructureCache.TryGetResult(out result))
      {
        mpStructure.Value = result;
        return (result != null);
      }

      lock (this)
      {
        // Checked again under the lock because another thread may have built the cache meanwhile.
        if ((mpStructureCache != null) && mpStructureCache.TryGetResult(out result))
        {
          mpStructure.Value = result;
          return (result != null);
        }

        // not delegating as it could lead to a recursion
        if (HasLink() && GetLink().IsOdxlink())
        {
          VOdxlink link = GetLink() as VOdxlink;

          if (link != null)
          {
            result = null;

            if (link.Resolve())
            {
              result = link.GetReferencable() as VStructure;
            }
          }

          // The result is cached even when null, so a failed resolve is not retried while the
          // cache holds.
          mpStructureCache = GetRootElement().GetModelCacheFactory().CreateRefModelCache<VStructure>(this, result);
        }

        mpStructure.Value = result;
        return (result != null);
      }
    }

    /// <summary>
    /// Returns the VLink referenced by this link
    /// </summary>
    public ILink GetLink()
    {
      return mpLink;
    }

    /// <summary>
    /// Sets the given VLink as reference destionation
    /// </summary>
    /// <param name="iLink"></param>
    public void SetLink(ILink iLink)
    {
      InnerSetLink(iLink);
      OnChanged();
    }

    /// <summary>
    /// Helper, which removes the link for backwards reference
    /// </summary>
    /// <param name="iLink"></param>
    private void InnerSetLink(ILink iLink)
    {
      // Remove this link for the references list
      if (HasLink() && GetLink().IsOdxlink() && GetLink().GetAsOdxlink().HasReferencable())
      {
        IReferencable referenceable = GetLink().GetAsOdxlink().GetReferencable();
        referenceable.References().Remove(GetLink().GetAsOdxlink());
      }

      mpLink = iLink;
    }

    /// <summary>
    /// Returns a Boolean value indicating whether this link has a reference set or not.
    /// </summary>
    public Boolean HasLink()
    {
      return (mpLink != null);
    }

    #endregion




    #region ODX-Elements

    /// <summary>
    /// The per-thread holder is not serialized, so a new one is created after deserialization.
    /// </summary>
    [NonSerialized]
    protected ThreadLocal<VStructure> mpStructure;

    [OnDeserialized]
    private void RestoreStructureHolder(StreamingContext context)
    {
      mpStructure = new ThreadLocal<VStructure>();
    }
    protected IModelCache<VStructure> mpStructureCache;

    protected ILink mpLink;




    #endregion


    #region Accept and HandleTag



    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitStructureLink(this);
    }

    public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {


      return false;

    }

    #endregion

  }
}
