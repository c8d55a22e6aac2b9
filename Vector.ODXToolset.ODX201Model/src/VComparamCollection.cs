/*
 * Keeps an ordered list of comparams under a parent element, exposed both as IList and as a model
 * element. Every insertion funnels through Insert, which sets the physical parent, registers ids
 * and links in edit mode and signals a change. Removal and Clear take entries out of the id maps
 * in edit mode before the list changes. For XPath, the collection does not appear as a step of its
 * own. It asks its parent for the path and supplies the plural tag name and the 1-based or
 * SHORT-NAME index of the calling element.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VComparamCollection : VOdxElement, IOdxElementCollection, IList<VComparam>
	{
        /// <summary>
        /// Backing list. Order matters: XPath positions are computed from it.
        /// </summary>
        private List<VComparam> mCollection;

        public VComparamCollection( VOdxElement iParent )
			: base(iParent)
		{
            mCollection = new List<VComparam>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_Comparams);
		}

        /// <summary>
        /// Deep copy: each comparam is cloned with this new collection as its parent, so source and
        /// copy share no elements.
        /// </summary>
        public VComparamCollection(VComparamCollection iRhs, VOdxElement iParent)
            : base(iRhs,iParent)
		{
            mCollection = new List<VComparam>();
			SetRootElement(iParent.GetRootElement());
            foreach (VComparam _Element in iRhs.mCollection)
			{
                mCollection.Add(_Element.Clone(this));
			}
			SetRootElement(iParent.GetRootElement());
		}

        public VComparamCollection Clone(VOdxElement iParent)
        {
            return new VComparamCollection(this, iParent);
        }

        public Int32 Count()
        {
            return mCollection.Count;
        }

        public void Add(VComparam iElementToAdd)
        {
            // Appends by inserting at the current count, so Add gets the same parent, registration
            // and change handling as Insert.
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false with no change event. Otherwise the element leaves the id
        /// maps first in edit mode, and OnChanged fires even when the element was not in the list
        /// and Remove returns false.
        /// </summary>
        public bool Remove(VComparam iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool removed = mCollection.Remove(iElementToRemove);
                OnChanged();
                return removed;
            }
            return false;
        }

        public void Clear()
        {
            // In edit mode the remover visits this whole collection, so every contained comparam
            // is taken out of the id maps before the list is emptied.
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VComparam> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VComparam this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }
            // The setter writes straight into the list. It does not set the parent, register ids
            // or links, or call OnChanged, as Insert does.
            set
            {
                mCollection[iValue] = value;
            }
        }

        public VComparam Find(Predicate<VComparam> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VComparam> FindAll(Predicate<VComparam> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VComparam item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VComparam> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VComparam> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VComparam> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VComparam> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VComparam item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VComparam item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VComparam item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The physical parent is set before edit-mode registration, so the element already sits
        /// under this collection when the adder and link resolver run. The list insert and
        /// OnChanged follow.
        /// </summary>
        public void Insert(int index, VComparam item)
        {
            item.SetPhysicalParent(this);
            if (IsInEditMode)
            {
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            mCollection.Insert(index, item);
            OnChanged();
        }

        public void RemoveAt(int index)
        {
            // Goes through Remove, so the id-map cleanup and change event apply. An out-of-range
            // index throws from the list indexer.
            Remove(mCollection[index]);
        }

        /// <summary>
        /// Builds a new collection of the same elements as base types, so changing the result does
        /// not change this list.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection ElementColl = new VOdxElementCollection();
            foreach (VOdxElement _Element in mCollection)
            {
                ElementColl.Add(_Element);
            }
            return ElementColl;
        }

        /// <summary>
        /// The collection has no XPath step of its own. The parent builds the path with this
        /// collection as caller, "/COMPARAMS" is appended, and the index the parent sets is
        /// discarded.
        /// </summary>
        override public string GetXPath(VXPathType type)
        {
            string XPath = "";
            string index = "";
            // Because VComparamCollection is no physical parent for XPath computation
            // just use the computation for the parent as our computation will belong to the Parent
            XPath = XPath + GetPhysicalParent().GetInternalXPath(this, ref index, type);
            XPath += "/COMPARAMS";
            return XPath;
        }

        /// <summary>
        /// Builds the parent's path and then reports the caller's position through index. For a
        /// VQualified caller with ShortName type, index becomes a SHORT-NAME predicate. Otherwise
        /// index is the 1-based rank among entries with the same XML tag.
        /// </summary>
        override public string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string XPath = "";
            XPath = XPath + GetPhysicalParent().GetInternalXPath(this,ref index, type);
            VQualified _qElement = callerElement as VQualified;
            if (_qElement != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + _qElement.GetShortName() + "'";
            }
            else
            {
                // Example: entries A(tag T), B(tag U), C(tag T) with C as caller. A matches T and
                // raises idx to 2, B is skipped, and C breaks the loop, giving "2". A caller not
                // in the list gets one more than the count of entries with its tag.
                Int32 idx = 1;
                foreach (VComparam _element in mCollection)
                {
                    VOdxElement _OdxElement = (_element as VOdxElement);
                    if (_OdxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if ((_OdxElement as VOdxElement) == callerElement)
                        {
                            break;
                        }
                        idx++;
                    }
                }
                index = idx.ToString();
            }
            // The caller's step is its plural tag name. The index is returned through the ref
            // parameter, not appended here.
            XPath = XPath + "/" + GetNameForXPATH(callerElement);
            return XPath;
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // Maps the caller's ODX tag to its name and appends "S", so a name X becomes XS.
            string name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }


        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitComparamCollection(this);
        }

        /// <summary>
        /// Elements that are not a VComparam are rejected before the tag is checked. Only
        /// OT_Comparam is added, through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VComparam _Element = (iElement as VComparam);
            if (_Element == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_Comparam :
                    Add(_Element);
                    break;

                default:
                    return false;
            }

            return true;
        }

        public void CopyTo(VComparam[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The interface property delegates to the Count() method, so both report the list size.
        /// </summary>
        int System.Collections.Generic.ICollection<VComparam>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false;}    // false => read/write
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

    }
} 
