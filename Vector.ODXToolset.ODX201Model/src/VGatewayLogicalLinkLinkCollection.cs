/*
 * Keeps the ordered list of gateway logical link references owned by a logical link, and offers it
 * as an IList. Insert, and with it Add, sets the element's parent, registers it in the root's ID
 * map while in edit mode, and raises a change. Remove, RemoveAt and Clear undo that registration
 * in edit mode. The copy constructor deep-clones each element onto the new collection without
 * going through Insert. The XPath methods build paths such as ".../GATEWAY-LOGICAL-LINK-REFS" and
 * give each child a position index or a SHORT-NAME predicate.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;

    [Serializable]
    public class VGatewayLogicalLinkLinkCollection : VOdxElement, IOdxElementCollection, IList<VGatewayLogicalLinkLink>
    {



        /// <summary>
        /// Holds the elements in insertion order and never holds null, because Add and Insert call
        /// methods on the item.
        /// </summary>
        private List<VGatewayLogicalLinkLink> mCollection;

        public VGatewayLogicalLinkLinkCollection(VOdxElement iParent) : base(iParent)
        {
            mCollection = new List<VGatewayLogicalLinkLink>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_GatewayLogicalLinkRefs);

        }
        public VGatewayLogicalLinkLinkCollection(VGatewayLogicalLinkLinkCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mCollection = new List<VGatewayLogicalLinkLink>();
            // The root is set before the elements are cloned, so the collection already has its
            // root while its children are built against it.
            SetRootElement(iParent.GetRootElement());
            foreach (VGatewayLogicalLinkLink Element in iRhs.mCollection)
            {
                // Elements are added directly, so cloning raises no change and adds no ID map
                // entries.
                mCollection.Add(Element.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }


        public VGatewayLogicalLinkLinkCollection Clone(VOdxElement iParent)
        {
            return new VGatewayLogicalLinkLinkCollection(this, iParent);
        }



        /// <summary>
        /// Count is a method here; the explicit ICollection.Count property below maps to it.
        /// </summary>
        public int Count()
        {
            return mCollection.Count;
        }
        public void Add(VGatewayLogicalLinkLink iElementToAdd)
        {
            // Appending through Insert means Add gets the same parent setting, ID map registration
            // and change handling.
            Insert(Count(), iElementToAdd);
        }
        public bool Remove(VGatewayLogicalLinkLink iElementToRemove)
        {
            // A null argument returns false without raising a change.
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    // In edit mode the element's entries are removed from the root's ID map before
                    // it leaves the list.
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }

                bool ret = mCollection.Remove(iElementToRemove);
                // The change is raised even when the element was not in the list and ret is false.
                OnChanged();
                return ret;
            }
            return false;
        }


        public void Clear()
        {


            if (IsInEditMode)
            {
                // In edit mode the whole collection is visited, so every element's entries leave
                // the ID map before the list is emptied.
                this.Accept(new IdRefMapRemover(GetRootElement()));
            }


            this.mCollection.Clear();
            OnChanged();
        }

        public IEnumerator<VGatewayLogicalLinkLink> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #region collection methods

        #region indexed property

        public VGatewayLogicalLinkLink this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }
            set
            {
                // Unlike Insert, the setter stores the element directly: it sets no parent, adds
                // no ID map entries and raises no change.
                mCollection[iValue] = value;
            }
        }

        public VGatewayLogicalLinkLink Find(Predicate<VGatewayLogicalLinkLink> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VGatewayLogicalLinkLink> FindAll(Predicate<VGatewayLogicalLinkLink> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }
        public Boolean Contains(VGatewayLogicalLinkLink item)
        {
            return mCollection.Contains(item);
        }
        public int FindIndex(Predicate<VGatewayLogicalLinkLink> predicate)
        {
            return mCollection.FindIndex(predicate);
        }
        public int FindIndex(int startIndex, Predicate<VGatewayLogicalLinkLink> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }
        public int FindIndex(int startIndex, int count, Predicate<VGatewayLogicalLinkLink> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }
        public void ForEach(Action<VGatewayLogicalLinkLink> item)
        {
            mCollection.ForEach(item);
        }
        public int IndexOf(VGatewayLogicalLinkLink item)
        {
            return mCollection.IndexOf(item);
        }
        public int IndexOf(VGatewayLogicalLinkLink item, int index)
        {
            return mCollection.IndexOf(item, index);
        }
        public int IndexOf(VGatewayLogicalLinkLink item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }
        public void Insert(int index, VGatewayLogicalLinkLink item)
        {
            // The parent is set first, so registration below sees the element already attached to
            // this collection.
            item.SetPhysicalParent(this);// set parent of inserted element
            if (IsInEditMode)
            {
                // Logilink might be already present as IdRef within applicalinks list
                // if this collection is a child of ApplicableLinks class to be cloned, 
                // so add it explicitely after it has been added to collection
                InvokeIdRefMapAdderAndLinkResolver(item);
            }
            // An index outside 0..Count throws at this point, after the parent has been set and,
            // in edit mode, the item has been registered.
            mCollection.Insert(index, item);

            OnChanged();
        }
        public void RemoveAt(int index)
        {
            // Going through Remove applies edit-mode unregistering and the change event; an
            // invalid index throws from the list indexer first.
            Remove(mCollection[index]);
        }
        #endregion

        #endregion

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            // The result is a new collection, so later changes to this list do not show up in it.
            VOdxElementCollection result = new VOdxElementCollection();

            foreach (VGatewayLogicalLinkLink element in mCollection)
            {
                result.Add(element);
            }

            return result;
        }

        public override string GetXPath(VXPathType type)
        {
            string xPath = "";
            string name_without_index = "";
            // The parent builds its part of the path with this collection as the caller; the index
            // it reports is not used here.
            xPath += GetPhysicalParent().GetInternalXPath(this, ref name_without_index, type);
            xPath += "/GATEWAY-LOGICAL-LINK-REFS";
            return xPath;

        }

        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            string xPath = "";
            xPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified callerQualified = callerElement as VQualified;
            // For a ShortName path with a qualified caller, the index becomes a predicate such as
            // SHORT-NAME='X' instead of a position.
            if ((callerQualified != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + callerQualified.GetShortName() + "'";
            }
            else
            {
                // The index is the caller's 1-based position among elements with the same XML tag.
                // For example, with three same-tag elements A, B and C and caller C, ind counts 1,
                // then 2, then breaks at C with 3. A caller that is not in the list gets the
                // same-tag count plus one.
                Int32 ind = 1;
                VOdxElement tmpOdxElement;
                foreach (VGatewayLogicalLinkLink Element in this.mCollection)
                {
                    tmpOdxElement = Element;

                    if (tmpOdxElement.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (tmpOdxElement == callerElement)
                        {
                            break;
                        }
                        ind++;
                    }
                }
                index = ind.ToString();
            }
            xPath += "/" + GetNameForXPATH(callerElement);
            return xPath;
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            string name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            // The segment name is formed by appending "S" to the caller's tag text.
            name += "S";
            return name;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitGatewayLogicalLinkLinkCollection(this);

        }
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VGatewayLogicalLinkLink tmpElement = iElement as VGatewayLogicalLinkLink;
            // An element of any other type is refused before the tag is checked.
            if (tmpElement == null)
            {
                return false;
            }
            switch (iEnum)
            {
                // Parsed references go through Add, so they get a parent and, in edit mode, ID map
                // entries.
                case VOdxTagEnum.OT_GatewayLogicalLinkRef: { this.Add(tmpElement); return true; }
                default: { return false; }
            }
        }




        #region Implementation of ICollection

        public void CopyTo(VGatewayLogicalLinkLink[] array, Int32 arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }
        Int32 ICollection<VGatewayLogicalLinkLink>.Count
        {
            get
            {
                return Count();
            }
        }
        public Boolean IsReadOnly
        {
            get
            {
                // The list is always writable through the IList interface.
                return false;
            }
        }


        #endregion

        #region Implementation of IEnumerable

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
