/*
 * Holds one protocol reference inside a diagnostic model element and keeps the protocol it
 * resolves to. The reference is an ILink: either an ODX link resolved by id, or a short-name
 * reference resolved through the root element's snref resolver. HasProtocol resolves the link for
 * a context and stores the result in a model cache from the root's cache factory. It also copies
 * the result into the calling thread's slot, which GetProtocol reads, so HasProtocol must run on a
 * thread before GetProtocol returns anything there. The collection type below keeps these links in
 * order, registers them with the id-ref map while editing, and builds their XPath positions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable()]
  public class VProtocolLink : VOdxElement
  {
    /// <summary>
    /// Per-thread slot, so each thread sees the protocol it last resolved; not serialized, so it is
    /// created anew after deserialization.
    /// </summary>
    [NonSerialized()]
    protected System.Threading.ThreadLocal<VProtocol> mpProtocol;

    /// <summary>
    /// GetProtocol and HasProtocol dereference the slot without a null check, so it must be rebuilt
    /// here before either is called on a deserialized object.
    /// </summary>
    [OnDeserialized]
    private void OnDeserializedProtocolLink(StreamingContext context)
    {
      mpProtocol = new System.Threading.ThreadLocal<VProtocol>();
    }

    /// <summary>
    /// Cache of resolved protocols, keyed by the VOdx context given to HasProtocol. It stays null
    /// until a HasProtocol call finds a link, and it is only assigned under lock(this).
    /// </summary>
    protected IModelCache<VProtocol, VOdx> mpProtocolCache;

    /// <summary>
    /// Either an ODX link (IsOdxlink) or a short-name reference (IsSnref); HasProtocol picks its
    /// resolution path by which of the two it is.
    /// </summary>
    protected ILink mpLink;

    /// <summary>
    /// Tags the element and adopts the parent's root element, which later supplies the cache
    /// factory and snref resolver.
    /// </summary>
    public VProtocolLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : 
            base(iOdxElement)
    {
      mpProtocol = new System.Threading.ThreadLocal<VProtocol>();
      SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement()
      );
    }

    public VProtocolLink(VProtocolLink iRhs, VOdxElement iParent) : 
            base(iRhs, iParent)
    {
      // The copy gets its own per-thread slot instead of sharing the source's.
      mpProtocol = new System.Threading.ThreadLocal<VProtocol>();
      // The link is cloned with this object as its owner and set through InnerSetLink, so no
      // change notification fires during construction. The protocol cache is not set here, so the
      // copy resolves on its own first HasProtocol call.
      if (iRhs.HasLink())
      {
                ILink clone = iRhs.GetLink().CloneLink(this
                );
                InnerSetLink(clone);
      }
    }

    public VProtocolLink Clone(VOdxElement iParent)
    {
      return new VProtocolLink(this, iParent);
    }

    /// <summary>
    /// Returns only what the current thread last stored through HasProtocol or SetProtocol; on a
    /// thread that has done neither, it is null.
    /// </summary>
    public VProtocol GetProtocol()
    {
      return mpProtocol.Value;
    }

    /// <summary>
    /// Returns true only when an ODX link accepted the protocol, but raises OnChanged either way.
    /// </summary>
    public bool SetProtocol(VProtocol iProtocol, VOdxlink.VLinkType linkType)
    {
      bool ret = InnerSetProtocol(iProtocol, linkType
      );
      OnChanged();
      return ret;
    }
    private bool InnerSetProtocol(VProtocol iProtocol, VOdxlink.VLinkType linkType)
    {
      // The thread slot is written before the link check, so with a snref or no link the given
      // protocol still becomes visible to GetProtocol on this thread, while the method returns
      // false.
      mpProtocol.Value = iProtocol;
      if (HasLink()
                && GetLink().IsOdxlink())
      {
                VOdxlink odxlink = GetLink() as VOdxlink;
                if (odxlink != null)
                {
                    return odxlink.SetReferencable(iProtocol, linkType
                      );
                }
      }
      return false;
    }

    /// <summary>
    /// Resolves with a null context.
    /// </summary>
    public bool HasProtocol()
    {
            return HasProtocol(null
      );
    }

    /// <summary>
    /// Double-checked lookup: a cache hit is served without locking. Otherwise the lock is taken
    /// and the cache is checked again, in case another thread built it meanwhile; only then is a
    /// new cache built. The result is true when the resolved protocol is non-null, and it is always
    /// left in this thread's slot. With no link, no cache is built and the result is false, so each
    /// such call takes the lock again.
    /// </summary>
    public bool HasProtocol(VOdx iContext)
    {
      VProtocol cachedResult = null;
      if (mpProtocolCache != null
                && mpProtocolCache.TryGetResult(iContext, out cachedResult))
      {
        mpProtocol.Value = cachedResult;
        return !(cachedResult == null);
      }
      lock (this)
      {
        if (mpProtocolCache != null
                    && mpProtocolCache.TryGetResult(iContext, out cachedResult))
        {
          mpProtocol.Value = cachedResult;
          return !(cachedResult == null);
        }
        if (HasLink()
                    && GetLink().IsSnref())
        {
          // For a short-name reference the cache receives a resolver function rather than a value,
          // so the protocol can be looked up by short name separately for each context x.
          mpProtocolCache = GetRootElement()
                        .GetModelCacheFactory()
                        .CreateSnRefModelCache<VProtocol, VOdx>(
                        this,
                        iContext,
                        (VOdx x) =>
                            {
                              // Entering lock(this) again on a thread that already holds it does
                              // not block, because Monitor locks are reentrant.
                              lock (this)
                              {
                                VAbstractSnrefResolver resolver = GetRootElement()
                              .GetSnrefResolver();
                              // Without a resolver the function yields null, which HasProtocol
                              // reports as false.
                              if (resolver != null)
                            {
                                VSnref snref = GetLink() as VSnref;
                                VProtocol requestedElement = resolver.ResolveProtocolSnref(snref.GetShortName(), x
                              );
                              // Because the link is a snref, InnerSetProtocol only updates the
                              // running thread's slot here; its false result is ignored.
                              InnerSetProtocol(
                                requestedElement,
                                VOdxlink.VLinkType.endLinkType);
                                return requestedElement;
                            }
                              return null;
                              }
                        });
          // Fetches the result for this context right away, so cachedResult holds it before it is
          // copied into the thread slot below.
          mpProtocolCache.TryGetResult(iContext, out cachedResult);
        }
        if (HasLink()
                    && GetLink().IsOdxlink())
        {
                    VOdxlink odxlink = GetLink() as VOdxlink;
                    if (odxlink != null)
                    {
                        cachedResult = null;
                        // An ODX link is resolved once here. A failed Resolve leaves null, and
                        // that value, null included, is handed to the new cache.
                        if (odxlink.Resolve())
                        {
                            cachedResult = odxlink.GetReferencable(
                          ) as VProtocol;
                        }
                    }
                    mpProtocolCache = GetRootElement()
                          .GetModelCacheFactory()
                          .CreateRefModelCache<VProtocol, VOdx>(this, iContext, cachedResult
                    );
        }
        mpProtocol.Value = cachedResult;
        return !(cachedResult == null);
      }
    }

    public ILink GetLink()
    {
      return mpLink;
    }

    /// <summary>
    /// Public form of InnerSetLink that also raises OnChanged.
    /// </summary>
    public void SetLink(ILink iLink)
    {
      InnerSetLink(iLink
      );
      OnChanged();
    }
    private void InnerSetLink(ILink iLink)
    {
      // Before the old link is replaced, it is taken out of its target's References list when it
      // is an ODX link with a target. Otherwise the target would still hold it, and IdHasChanged
      // would keep notifying it.
      if (HasLink()
                && GetLink().IsOdxlink()
                && GetLink().GetAsOdxlink().HasReferencable())
      {
                IReferencable oldRef = GetLink().GetAsOdxlink().GetReferencable(
        );
                oldRef.References().Remove(
                  GetLink().GetAsOdxlink()
        );
      }
      mpLink = iLink;
    }
    public bool HasLink()
    {
      return !(mpLink == null);
    }
    /// <summary>
    /// Double dispatch: the visitor receives this object through its protocol-link overload.
    /// </summary>
    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProtocolLink(this);
    }

    /// <summary>
    /// A protocol link takes no child elements, so every tag is refused.
    /// </summary>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
    {
      return false;
    }

  }
  /// <summary>
  /// Ordered list of protocol links that is also an ODX element. Insert and Remove are where
  /// edit-mode id registration and change notification happen.
  /// </summary>
  [Serializable()]
  public class VProtocolLinkCollection : VOdxElement, IOdxElementCollection, IList<VProtocolLink>
  {
    private List<VProtocolLink> mCollection;

    public VProtocolLinkCollection(VOdxElement iParent) : 
            base(iParent)
    {
      mCollection = new List<VProtocolLink>();
      SetRootElement(iParent.GetRootElement()
      );
      SetOdxTag(VOdxTagEnum.OT_ProtocolLinks
      );
    }

    public VProtocolLinkCollection(VProtocolLinkCollection iRhs, VOdxElement iParent) : 
            base(iRhs, iParent)
    {
      mCollection = new List<VProtocolLink>();
      SetRootElement(iParent.GetRootElement()
      );
      // Each link is cloned with this collection as its parent, so the copy holds no link object
      // of the source.
      foreach (VProtocolLink elem in iRhs.mCollection)
      {
                mCollection.Add(elem.Clone(this
                ));
      }
      SetRootElement(iParent.GetRootElement()
      );
    }

    public VProtocolLinkCollection Clone(VOdxElement iParent)
    {
        return new VProtocolLinkCollection(this, iParent);
    }

    public int Count()
    {
      return mCollection.Count;
    }

    public void Add(VProtocolLink iElementToAdd)
    {
        // Appends by inserting at the current count, so the edit-mode registration in Insert
        // applies here too.
        Insert(Count(), iElementToAdd
      );
    }

    public bool Remove(VProtocolLink iElementToRemove)
    {
      if (iElementToRemove != null)
      {
        // In edit mode the element's entries are removed from the root's id-ref map before it
        // leaves the list. A null argument changes nothing and returns false.
        if (IsInEditMode)
        {
          iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()
                    )
          );
        }
                bool success = mCollection.Remove(iElementToRemove
                  );
                OnChanged();
                return success;
      }
      else
      {
        return false;
      }
    }

    public void Clear()
    {
      if (IsInEditMode)
      {
        // The remover visits the collection itself rather than each element separately.
        Accept(new IdRefMapRemover(GetRootElement()
                )
        );
      }
            mCollection.Clear();
            OnChanged();
    }

    public new IEnumerator<VProtocolLink> GetEnumerator()
    {
      return mCollection.GetEnumerator(
        );
    }

    public VProtocolLink this[int iValue]
    {
      get
      {
        return mCollection[iValue];
      }
      set
      {
        mCollection[iValue] = value;
      }
    }

    public VProtocolLink Find(Predicate<VProtocolLink> iPredicate)
    {
      return mCollection.Find(iPredicate
      );
    }

    public List<VProtocolLink> FindAll(Predicate<VProtocolLink> iPredicate)
    {
        return mCollection.FindAll(iPredicate
      );
    }
    public bool Contains(VProtocolLink item)
    {
      return mCollection.Contains(item
      );
    }

    public int FindIndex(Predicate<VProtocolLink> predicate)
    {
      return mCollection.FindIndex(predicate
      );
    }

    public int FindIndex(int startIndex, Predicate<VProtocolLink> predicate)
    {
      return mCollection.FindIndex(startIndex, predicate
      );
    }

    public int FindIndex(int startIndex, int count, Predicate<VProtocolLink> predicate)
    {
      return mCollection.FindIndex(startIndex, count, predicate
      );
    }

    public void ForEach(Action<VProtocolLink> item)
    {
      mCollection.ForEach(item
      );
    }

    public int IndexOf(VProtocolLink item)
    {
      return mCollection.IndexOf(item
      );
    }

    public int IndexOf(VProtocolLink item, int index)
    {
      return mCollection.IndexOf(item, index
      );
    }

    public int IndexOf(VProtocolLink item, int index, int count)
    {
      return mCollection.IndexOf(item, index, count
      );
    }

    public void Insert(int index, VProtocolLink item)
    {
      // The parent is set first. In edit mode the item is then added to the id-ref map and its
      // links resolved before it enters the list, and OnChanged fires last. A null item throws at
      // SetPhysicalParent.
      item.SetPhysicalParent(this);
      if (IsInEditMode)
      {
        InvokeIdRefMapAdderAndLinkResolver(item
                );
      }
      mCollection.Insert(index, item
      );
      OnChanged();
    }

    public void RemoveAt(int index)
    {
      // Goes through Remove so that edit-mode unregistration happens; an index outside the list
      // throws from the list indexer.
      Remove(mCollection[index]
      );
    }

    public VOdxElementCollection GetAsOdxElementCollection()
    {
      // The new collection holds the same link objects, not copies.
      VOdxElementCollection coll = new VOdxElementCollection(
            );
      foreach (VProtocolLink elem in mCollection)
      {
        coll.Add(elem
        );
      }
      return coll;
    }

    public override string GetXPath(VXPathType type)
    {
      string xpath = "";
      string index = "";
      // The parent builds the path up to this collection; the collection's own tag name is
      // appended after it.
      xpath += GetPhysicalParent().GetInternalXPath(this, ref index, type
      );
      return xpath += "/PROTOCOL-LINKS";
    }

    /// <summary>
    /// Called by a child to build its path: the parent's path for this collection, then the child's
    /// element name. The child's position is returned through index. It is the quoted short name
    /// when the child is qualified and a short-name path is requested; otherwise it is the child's
    /// 1-based position among elements with the same XML tag.
    /// </summary>
    public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
    {
      string xpath = "";
      xpath += GetPhysicalParent().GetInternalXPath(
        this,
        ref index,
        type
      );
      VQualified qualifiedElem = callerElement as VQualified;
      if (qualifiedElem != null
            && type == VXPathType.ShortName)
      {
        index = "SHORT-NAME='" + qualifiedElem.GetShortName()
            + "'";
      }
      else
      {
        // Example: for links tagged A, B, A, with the caller being the second A, B is skipped and
        // the loop stops at the caller with position 2.
        int currentCollPosition = 1;
        foreach (VProtocolLink it in mCollection)
        {
            VOdxElement elem = it;
          if (elem.GetXmlTag() == callerElement.GetXmlTag()
                    )
          { // only tags of the same type are numbered within odx
            if (elem == callerElement)
            {
              break;
            }
            currentCollPosition ++;
          }
        }
        index = currentCollPosition.ToString(
        );
      }
      return xpath + "/"
            + GetNameForXPATH(
            callerElement
        );
    }

    private string GetNameForXPATH(VOdxElement callerElement)
    {
      // The caller's tag is mapped to its element name and S is appended.
      string nameForXPATH = VOdxTagEnumMapper.EnumToChar(
            callerElement.GetOdxTag()
        );
      nameForXPATH += "S";
      return nameForXPATH;
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitProtocolLinkCollection(this
      );
    }

    public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
    {
      // Used while reading: only a VProtocolLink arriving under the protocol snref tag is taken,
      // and it is appended through Add; anything else is refused.
      VProtocolLink curElem = iElement as VProtocolLink;
      if (curElem == null)
      {
        return false;
      }
      switch (iEnum)
      {
      case VOdxTagEnum.OT_ProtocolSnref:

        Add(curElem
        );
        return true;
      default:
        return false;
      }
    }

    public void CopyTo(VProtocolLink[] array, int arrayIndex)
    {
      mCollection.CopyTo(array, arrayIndex
      );
    }

    /// <summary>
    /// Explicit ICollection Count property that forwards to the Count method, since the class
    /// already has a method by that name.
    /// </summary>
    int System.Collections.Generic.ICollection<VProtocolLink>.Count
    {
      get
      {
        return Count(
        );
      }
    }
    #region ICollection<VProtocolLink> Members
    public bool IsReadOnly
    {
      get
      {
        return false;
      }
    }
    #endregion

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return mCollection.GetEnumerator(
        );
    }
  }
}
