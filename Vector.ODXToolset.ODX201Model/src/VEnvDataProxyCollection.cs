/*
 * Holds the environment-data proxies of one ODX element in an ordered list that is both an
 * IList<IEnvDataProxy> and a tree node tagged OT_EnvDataProxys. Additions run through Insert.
 * Insert unwraps each proxy to its EnvData or EnvDataRef element, makes that element a child of
 * this collection and, in edit mode, registers its ids and links before storing the proxy. Remove
 * and Clear run an IdRefMapRemover in edit mode before items leave the list, and each successful
 * change ends with OnChanged. HandleTag passes parsed OT_EnvData and OT_EnvDataRef children to
 * Add. The XPath pair lets a child build its path through this collection to the parent.
 */
using System.Collections;
using System.Collections.Generic;


namespace Vector.ODXToolset.ODX201Model
{
[System.Serializable()]
public class VEnvDataProxyCollection : VOdxElement,IOdxElementCollection, IList<IEnvDataProxy>
{
	/// <summary>
	/// Backing list in insertion order. The items are proxies, and the elements actually made
	/// children of this collection are the ones they wrap.
	/// </summary>
	private List<IEnvDataProxy> mCollection;
	
	/// <summary>
	/// Starts empty under iParent, sharing its root element.
	/// </summary>
	public VEnvDataProxyCollection(VOdxElement iParent) : 
	base(iParent)
	{
		mCollection = new List<IEnvDataProxy>();
		SetRootElement(iParent.GetRootElement());
		SetOdxTag(VOdxTagEnum.OT_EnvDataProxys);
	}
	
	/// <summary>
	/// Copy under a new parent: each proxy of iRhs is rebuilt through CloneEnvDataProxy and put
	/// straight into the list, bypassing Insert, so no ids are registered and OnChanged does not
	/// run while copying.
	/// </summary>
	public VEnvDataProxyCollection(VEnvDataProxyCollection iRhs,VOdxElement iParent) : 
	base(iRhs,iParent)
	{
		mCollection = new List<IEnvDataProxy>();
		// The root is taken from the new parent before any item is cloned.
		SetRootElement(iParent.GetRootElement());
		foreach (IEnvDataProxy it in iRhs.mCollection)
		{
			// Items are cloned with this collection as the parent they receive at
			// construction.
			mCollection.Add(it.CloneEnvDataProxy(this));
		}
		SetRootElement(iParent.GetRootElement());
	}
	
	public VEnvDataProxyCollection Clone(VOdxElement iParent)
	{
		return new VEnvDataProxyCollection(this,iParent);
	}
	
	/// <summary>
	/// A method rather than a property; the explicit ICollection Count property below forwards to
	/// it.
	/// </summary>
	public int Count()
	{
		return mCollection.Count;
	}
	
	/// <summary>
	/// Appends by inserting at the current end, so every addition gets the parenting, id
	/// registration and change notification of Insert.
	/// </summary>
	public void Add(IEnvDataProxy iElementToAdd)
	{
		Insert(Count(),iElementToAdd);
	}
	
	public bool Remove(IEnvDataProxy iElementToRemove)
	{
		// A null argument returns false at once.
		if (iElementToRemove != null)
		{
			VOdxElement tempElement;
			VOdxElement asOdxElementCollection;
			// Unwraps the proxy the same way Insert does: to the EnvDataRef when it is not
			// EnvData, otherwise to the EnvData.
			if (!iElementToRemove.IsEnvData())
			{
				tempElement = iElementToRemove.GetAsEnvDataRef(); 
			}
			else
			{
				tempElement = iElementToRemove.GetAsEnvData(); 
			}
			
			asOdxElementCollection = tempElement;
			// A proxy whose wrapped element is null, or that is not in the list, is left alone and
			// false is returned, with no change notification.
			if (asOdxElementCollection != null && mCollection.Contains(iElementToRemove)) {
				asOdxElementCollection.SetPhysicalParent(this);
				// In edit mode the wrapped element's ids leave the root's id maps before the proxy
				// leaves the list.
				if (IsInEditMode) {
					asOdxElementCollection.Accept(new IdRefMapRemover(GetRootElement()));
				}
				bool removed = (mCollection.Remove(iElementToRemove));
				OnChanged();
				return removed;
			}
		}
		return false;
	}
	
	/// <summary>
	/// In edit mode the remover is run over this whole collection while its items are still in the
	/// list; only then is the list emptied and OnChanged raised.
	/// </summary>
	public void Clear()
	{
		// It is necessary to remove all IdRef-Maps!
		if (IsInEditMode)
		{
			Accept(new IdRefMapRemover(GetRootElement()));
		}
		mCollection.Clear() ;
		OnChanged();
	}
	
	/// <summary>
	/// Hands out the list's own enumerator, so changing the collection during iteration throws as
	/// List&lt;T&gt; does.
	/// </summary>
	public IEnumerator<IEnvDataProxy> GetEnumerator() 
	{
		return (IEnumerator<IEnvDataProxy>) mCollection.GetEnumerator();
	}
	
	/// <summary>
	/// Direct slot access. A bad index throws ArgumentOutOfRangeException. The setter stores the
	/// proxy without the parenting, id registration or OnChanged that Insert performs.
	/// </summary>
	public IEnvDataProxy this [int iValue]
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
	
	/// <summary>
	/// Returns the first match, or null when nothing matches.
	/// </summary>
	public IEnvDataProxy Find (System.Predicate<IEnvDataProxy> iPredicate)
	{
		return mCollection.Find(iPredicate);
	}
	
	/// <summary>
	/// Returns a new list of matches, empty when none match.
	/// </summary>
	public List<IEnvDataProxy> FindAll (System.Predicate<IEnvDataProxy> iPredicate)
	{
		return mCollection.FindAll(iPredicate);
	}
	
      #region IList<IEnvDataProxy> Members

      public bool Contains(IEnvDataProxy item)
      {
          return mCollection.Contains(item);
      }

      /// <summary>
      /// These overloads return -1 when nothing matches, and a start index or count outside the
      /// list throws from List&lt;T&gt;.
      /// </summary>
      public int FindIndex(System.Predicate<IEnvDataProxy> predicate)
      {
          return mCollection.FindIndex(predicate);
      }

      public int FindIndex(int startIndex, System.Predicate<IEnvDataProxy> predicate)
      {
          return mCollection.FindIndex(startIndex, predicate);
      }

      public int FindIndex(int startIndex, int count, System.Predicate<IEnvDataProxy> predicate)
      {
          return mCollection.FindIndex(startIndex, count, predicate);
      }

      public void ForEach(System.Action<IEnvDataProxy> item)
      {
          mCollection.ForEach(item);
      }

      public int IndexOf(IEnvDataProxy item)
      {
          return mCollection.IndexOf(item);
      }

      public int IndexOf(IEnvDataProxy item, int index)
      {
          return mCollection.IndexOf(item, index);
      }

      public int IndexOf(IEnvDataProxy item, int index, int count)
      {
          return mCollection.IndexOf(item, index, count);
      }

      /// <summary>
      /// Central add path, used by Add and HandleTag. item must not be null, since IsEnvData is
      /// called on it unguarded.
      /// </summary>
      public void Insert(int index, IEnvDataProxy item)
      {
          VOdxElement tempElement;
          VOdxElement asOdxElementCollection;

          if (!item.IsEnvData())
          {
              tempElement = item.GetAsEnvDataRef();
          }
          else
          {
              tempElement = item.GetAsEnvData();
          }

          asOdxElementCollection = tempElement;
          // A proxy whose wrapped element is null is not added, and no change is signalled.
          if (asOdxElementCollection != null)
          {
              // Parenting and, in edit mode, id and link registration happen before the proxy
              // enters the list. index must lie from 0 to Count.
              asOdxElementCollection.SetPhysicalParent(this);
              if (IsInEditMode)
              {
                  InvokeIdRefMapAdderAndLinkResolver(asOdxElementCollection);
              }
              mCollection.Insert(index, item);
              OnChanged();
          }
      }

      /// <summary>
      /// Routed through Remove so that edit-mode id cleanup happens. An out-of-range index throws
      /// before anything changes.
      /// </summary>
      public void RemoveAt(int index)
      {
          this.Remove(mCollection[index]);
      }

      #endregion

      /// <summary>
      /// Builds a new untyped collection with the same items in the same order. Each proxy must
      /// also be a VOdxElement, or the cast throws InvalidCastException.
      /// </summary>
      public VOdxElementCollection GetAsOdxElementCollection()
      {
          VOdxElementCollection vel = new VOdxElementCollection();
          foreach (IEnvDataProxy element in mCollection)
          {
              vel.Add((VOdxElement)element);
          }
          return vel;
      }

      #region XPath Functions
  
      /// <summary>
      /// Path of the collection itself: the parent's path to this collection followed by
      /// /ENV-DATAS. The index the parent fills in is not used here.
      /// </summary>
      public override string GetXPath(VXPathType type)
          {
              string result = "";
              string index = "";
              result += GetPhysicalParent().GetInternalXPath(this, ref index ,type );
              result += "/ENV-DATAS";
              return result;
          }
  
      /// <summary>
      /// Called by a child to build its own path, with the child's position returned through index.
      /// A VQualified child in ShortName mode gets a SHORT-NAME predicate; any other child gets its
      /// 1-based position among items with the same XML tag.
      /// </summary>
      public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
          {
              string result = "";
              result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
              VQualified callerElementAsVQualified = callerElement as VQualified;
              if ((callerElementAsVQualified != null) && (type == VXPathType.ShortName))
              {
                  index = "SHORT-NAME='" + callerElementAsVQualified.GetShortName()+"'";
              }
              else
              {
                  // Example: items A, B, C, where A and C share a tag and B's differs. For caller
                  // C only A is counted, so index becomes 2. A caller that is not in the list gets
                  // one more than the number of same-tag items.
                  int i = 1;
                  foreach (VOdxElement element in mCollection)
                  {
                      if (element.GetXmlTag() == callerElement.GetXmlTag())
                      {
                          if (element == callerElement)
                          {
                              break;
                          }
                          ++i;
                      }
                  }
                  index = i.ToString();
              }
              // The segment name is the same for every child, so only index tells children apart.
              result += "/" + GetNameForXPATH(callerElement);
              return result;
          }
  
      private string GetNameForXPATH(VOdxElement callerElement)
          {
              return "ENV-DATAS";
          }
  
      #endregion

      #region Virtual Methods

  

      public override void Accept(VOdxElementVisitor visitor)
      {
          visitor.VisitEnvDataProxyCollection(this);
      }

      /// <summary>
      /// Parser hook. Anything that does not implement IEnvDataProxy is refused before the tag is
      /// checked, and both accepted tags go through Add.
      /// </summary>
      public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
      {
          IEnvDataProxy tmpEnvDataProxy = iElement as IEnvDataProxy;
          if (tmpEnvDataProxy == null)
          {
              return false;
          }
          switch (iEnum)
          {
              case VOdxTagEnum.OT_EnvData:
              case VOdxTagEnum.OT_EnvDataRef:
                  {
                      Add(tmpEnvDataProxy);
                      return true;
                  }
              default:
                  return false;
          }
      }

      #endregion

      #region ICollection<IEnvDataProxy> Members

      public void CopyTo(IEnvDataProxy[] array, int arrayIndex)
      {
          mCollection.CopyTo(array, arrayIndex);
      }

      /// <summary>
      /// Explicit implementation that maps the interface's Count property onto the Count method.
      /// </summary>
      int ICollection<IEnvDataProxy>.Count
      {
          get { return Count(); }
      }

      public bool IsReadOnly
      {
          get { return false; }
      }

      #endregion


      #region IEnumerable Member

      IEnumerator IEnumerable.GetEnumerator()
      {
          return (IEnumerator)mCollection.GetEnumerator();
      }

      #endregion
}

}
