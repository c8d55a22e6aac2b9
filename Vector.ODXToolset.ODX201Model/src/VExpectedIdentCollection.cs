/*
 * Keeps the expected idents of one ODX element in order, as a typed IList that is also a tree node
 * under the OT_ExpectedIdents tag. Insert is the single add path: it makes the ident a child of
 * this collection and, in edit mode, registers its ids and links, then stores it and calls
 * OnChanged. Remove and Clear run an IdRefMapRemover in edit mode before dropping items. HandleTag
 * turns parsed OT_ExpectedIdent children into Add calls, and the XPath methods give each child its
 * position below this collection.
 */
using System.Collections;
using System.Collections.Generic;


namespace Vector.ODXToolset.ODX201Model
{
	[System.Serializable()]
	public class VExpectedIdentCollection : VOdxElement,IOdxElementCollection, IList<VExpectedIdent>
	{
		/// <summary>
		/// Backing list. The order here decides the positional XPath index of each ident.
		/// </summary>
		private List<VExpectedIdent> mCollection;
	
		public VExpectedIdentCollection(VOdxElement iParent) : 
			base(iParent)
		{
			mCollection = new List<VExpectedIdent>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_ExpectedIdents);
		}
	
		/// <summary>
		/// Copy under a new parent. Each ident is cloned with this collection as its parent and
		/// added straight to the list, bypassing Insert, so no ids are registered and OnChanged
		/// does not run.
		/// </summary>
		public VExpectedIdentCollection(VExpectedIdentCollection iRhs,VOdxElement iParent) : 
			base(iRhs,iParent)
		{
			mCollection = new List<VExpectedIdent>();
			SetRootElement(iParent.GetRootElement());
			foreach (VExpectedIdent it in iRhs.mCollection)
			{
				mCollection.Add(it.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}
	
		public VExpectedIdentCollection Clone(VOdxElement iParent)
		{
			return new VExpectedIdentCollection(this,iParent);
		}
	
		public int Count()
		{
			return mCollection.Count;
		}
	
		/// <summary>
		/// Appends through Insert at the current end, so additions share its parenting,
		/// registration and notification.
		/// </summary>
		public void Add(VExpectedIdent iElementToAdd)
		{
			Insert(Count(),iElementToAdd);
		}
	
		/// <summary>
		/// There is no membership check. In edit mode the remover runs even for an ident not in the
		/// list, and OnChanged fires whether or not anything was removed; only the return value
		/// tells.
		/// </summary>
		public bool Remove(VExpectedIdent iElementToRemove)
		{
			if (iElementToRemove != null)
			{
				if (IsInEditMode) {
					iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
				}
				bool removed = (mCollection.Remove(iElementToRemove));
				OnChanged();
				return removed;
			}
			return false;
		}
	
		/// <summary>
		/// In edit mode the remover covers the whole collection while the idents are still listed;
		/// then the list is emptied and OnChanged raised.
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
	
		public IEnumerator<VExpectedIdent> GetEnumerator() 
		{
			return (IEnumerator<VExpectedIdent>) mCollection.GetEnumerator();
		}
	
		/// <summary>
		/// The setter replaces a slot directly, without parenting, registration or OnChanged.
		/// </summary>
		public VExpectedIdent this [int iValue]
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
		/// Returns null when no ident matches.
		/// </summary>
		public VExpectedIdent Find (System.Predicate<VExpectedIdent> iPredicate)
		{
			return mCollection.Find(iPredicate);
		}
	
		public List<VExpectedIdent> FindAll (System.Predicate<VExpectedIdent> iPredicate)
		{
			return mCollection.FindAll(iPredicate);
		}
	
      #region IList<VExpectedIdent> Members

      public bool Contains(VExpectedIdent item)
      {
          return mCollection.Contains(item);
      }

      public int FindIndex(System.Predicate<VExpectedIdent> predicate)
      {
          return mCollection.FindIndex(predicate);
      }

      public int FindIndex(int startIndex, System.Predicate<VExpectedIdent> predicate)
      {
          return mCollection.FindIndex(startIndex, predicate);
      }

      public int FindIndex(int startIndex, int count, System.Predicate<VExpectedIdent> predicate)
      {
          return mCollection.FindIndex(startIndex, count, predicate);
      }

      public void ForEach(System.Action<VExpectedIdent> item)
      {
          mCollection.ForEach(item);
      }

      public int IndexOf(VExpectedIdent item)
      {
          return mCollection.IndexOf(item);
      }

      public int IndexOf(VExpectedIdent item, int index)
      {
          return mCollection.IndexOf(item, index);
      }

      public int IndexOf(VExpectedIdent item, int index, int count)
      {
          return mCollection.IndexOf(item, index, count);
      }

      /// <summary>
      /// item must not be null, because SetPhysicalParent is called on it first. index must lie
      /// from 0 to Count.
      /// </summary>
      public void Insert(int index, VExpectedIdent item)
      {
          item.SetPhysicalParent(this);
          if (IsInEditMode)
          {
              InvokeIdRefMapAdderAndLinkResolver(item);
          }
          mCollection.Insert(index, item);
          OnChanged();
      }

      /// <summary>
      /// Routed through Remove for the edit-mode id cleanup. An out-of-range index throws before
      /// any change.
      /// </summary>
      public void RemoveAt(int index)
      {
          this.Remove(mCollection[index]);
      }

      #endregion

      /// <summary>
      /// New untyped collection holding the same idents in the same order.
      /// </summary>
      public VOdxElementCollection GetAsOdxElementCollection()
      {
          VOdxElementCollection vel = new VOdxElementCollection();
          foreach (VExpectedIdent element in mCollection)
          {
              vel.Add(element);
          }
          return vel;
      }

      #region XPath Functions
  
      public override string GetXPath(VXPathType type)
          {
              string result = "";
              string index = "";
              result += GetPhysicalParent().GetInternalXPath(this, ref index ,type );
              result += "/EXPECTED-IDENTS";
              return result;
          }
  
      /// <summary>
      /// Gives a child its segment and index: a SHORT-NAME predicate for a VQualified child in
      /// ShortName mode, otherwise its 1-based rank among same-tag items. Example: for two idents
      /// X1 and X2 with one tag, caller X2 passes X1, so index is 2.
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
              result += "/" + GetNameForXPATH(callerElement);
              return result;
          }
  
      /// <summary>
      /// The segment name comes from the caller's own ODX tag through VOdxTagEnumMapper, with S
      /// appended, so it follows the child's tag rather than a fixed string.
      /// </summary>
      private string GetNameForXPATH(VOdxElement callerElement)
          {
              string result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
              result += "S";
              return result;
          }
  
      #endregion

      #region Virtual Methods

  

      public override void Accept(VOdxElementVisitor visitor)
      {
          visitor.VisitExpectedIdentCollection(this);
      }

      /// <summary>
      /// Elements that are not VExpectedIdent are refused before the tag is looked at. Only
      /// OT_ExpectedIdent leads to Add.
      /// </summary>
      public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
      {
          VExpectedIdent tmpExpectedIdent = iElement as VExpectedIdent;
          if (tmpExpectedIdent == null)
          {
              return false;
          }
          switch (iEnum)
          {
              case VOdxTagEnum.OT_ExpectedIdent:
                  {
                      Add(tmpExpectedIdent);
                      return true;
                  }
              default:
                  return false;
          }
      }

      #endregion

      #region ICollection<VExpectedIdent> Members

      public void CopyTo(VExpectedIdent[] array, int arrayIndex)
      {
          mCollection.CopyTo(array, arrayIndex);
      }

      /// <summary>
      /// Explicit implementation that maps the interface's Count property onto the Count method.
      /// </summary>
      int ICollection<VExpectedIdent>.Count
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
