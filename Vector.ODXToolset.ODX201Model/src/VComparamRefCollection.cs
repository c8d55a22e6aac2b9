/*
 * Keeps an ordered list of comparam references under a parent element and behaves as both an IList
 * and a model element. Add, the parser's HandleTag and Insert all end in one insertion path that
 * sets the physical parent, registers ids and links in edit mode, then signals a change. Remove,
 * RemoveAt and Clear remove entries from the id maps in edit mode before the list changes. The
 * collection is not a step in XPath. It defers to its parent and contributes the plural tag name
 * and the index of the calling element.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VComparamRefCollection : VOdxElement, IOdxElementCollection, IList<VComparamRef>
	{
        /// <summary>
        /// Backing list. Its order gives the 1-based positions used for XPath.
        /// </summary>
        private List<VComparamRef> mCollection;

        public VComparamRefCollection( VOdxElement iParent )
			: base(iParent)
		{
            mCollection = new List<VComparamRef>();
			SetRootElement(iParent.GetRootElement());
			SetOdxTag(VOdxTagEnum.OT_ComparamRefs);
		}

        /// <summary>
        /// Deep copy: each reference is cloned with this collection as its parent. The cast is
        /// needed because VComparamRef.Clone is declared to return VOdxlink.
        /// </summary>
        public VComparamRefCollection(VComparamRefCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
		{
            mCollection = new List<VComparamRef>();
			SetRootElement(iParent.GetRootElement());
            foreach (VComparamRef _Element in iRhs.mCollection)
			{
				mCollection.Add(_Element.Clone(this) as VComparamRef);
			}
			SetRootElement(iParent.GetRootElement());
		}

        public VComparamRefCollection Clone(VOdxElement iParent)
        {
            return new VComparamRefCollection(this, iParent);
        }

        public Int32 Count()
        {
            return mCollection.Count;
        }

        public void Add(VComparamRef iElementToAdd)
        {
            // Inserting at the current count appends, and gives Add the same parent, registration
            // and change handling as Insert.
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Null returns false and raises no change. Otherwise, in edit mode, the remover visits the
        /// reference before it leaves the list. OnChanged is raised even if the reference was
        /// absent and false is returned.
        /// </summary>
        public bool Remove(VComparamRef iElementToRemove)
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

        /// <summary>
        /// The remover visits the entire collection, clearing every entry from the id maps before
        /// the list is emptied.
        /// </summary>
        public void Clear()
        {
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }
            mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VComparamRef> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VComparamRef this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }
            // Direct assignment into the list. Unlike Insert, it sets no parent, does no id or
            // link registration and raises no change.
            set
            {
                mCollection[iValue] = value;
            }
        }

        public VComparamRef Find(Predicate<VComparamRef> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VComparamRef> FindAll(Predicate<VComparamRef> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public bool Contains(VComparamRef item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VComparamRef> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VComparamRef> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VComparamRef> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VComparamRef> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VComparamRef item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VComparamRef item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VComparamRef item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// Order matters: the parent is assigned first so the adder and link resolver see the
        /// reference inside this collection. Then the list insert and OnChanged follow.
        /// </summary>
        public void Insert(int index, VComparamRef item)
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
            // Delegates to Remove for the id-map cleanup and change event. The list indexer throws
            // for an index outside 0..Count()-1.
            Remove(mCollection[index]);
        }

        /// <summary>
        /// Returns a fresh collection of the same references typed as base elements, so edits to it
        /// leave this list unchanged.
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
        /// The parent builds the path with this collection as caller. "/COMPARAM-REFS" is appended,
        /// and the index the parent sets is not used.
        /// </summary>
        override public string GetXPath(VXPathType type)
        {
            string XPath = "";
            string index = "";
            // Because VComparamRefCollection is no physical parent for XPath computation
            // just use the computation for the parent as our computation will belong to the Parent
            XPath = XPath + GetPhysicalParent().GetInternalXPath(this, ref index, type);
            XPath += "/COMPARAM-REFS";
            return XPath;
        }

        /// <summary>
        /// Builds the parent's path, then sets index. For a VQualified caller with ShortName type
        /// it is a SHORT-NAME predicate. Otherwise it is the caller's 1-based position among
        /// entries sharing its XML tag.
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
                // Example: entries P, Q, R all with the same tag, caller R. P and Q each raise
                // idx, to 2 and then 3, and R stops the loop, so index is "3". A caller absent
                // from the list gets one more than the matching-tag count.
                Int32 idx = 1;
                foreach (VComparamRef _element in mCollection)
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
            // The plural tag name of the caller is appended. The index reaches the caller through
            // the ref parameter only.
            XPath = XPath + "/" + GetNameForXPATH(callerElement);
            return XPath;
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // The caller's ODX tag is mapped to its name and "S" is added, turning a name X into
            // XS.
            string name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        override public void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitComparamRefCollection(this);
        }

        /// <summary>
        /// Anything other than a VComparamRef is rejected first. Then only OT_ComparamRef is
        /// accepted and routed through Add.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VComparamRef _Element = (iElement as VComparamRef);
            if (_Element == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_ComparamRef :
                    Add(_Element);
                    break;

                default:
                    return false;
            }

            return true;
        }

        public void CopyTo(VComparamRef[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// The explicit interface property delegates to the Count() method, so both report the list
        /// size.
        /// </summary>
        int System.Collections.Generic.ICollection<VComparamRef>.Count
        {
            get { return Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }    // false => read/write
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }
    }
} // namespace
