/*
 * Holds the ordered access levels under an ACCESS-LEVELS element and exposes them as an IList. Add
 * and Insert set the item's physical parent and, when the document root is in edit mode, register
 * IDs and resolve links before storing the item. Remove and Clear remove ID-map entries in edit
 * mode. Each of these mutations calls OnChanged. The collection also builds XPath segments for its
 * children, giving each child either a SHORT-NAME predicate or a 1-based position among
 * same-tagged siblings.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Vector.ODXToolset.ODX201EventPublisher;

    [Serializable()]
    public class VAccessLevelCollection : VOdxElement, IOdxElementCollection, IList<VAccessLevel>
    {
        #region Constructors
        /// <summary>
        /// The root comes from the parent, because the base constructor does not set it. The tag is
        /// fixed to OT_AccessLevels.
        /// </summary>
        public VAccessLevelCollection(VOdxElement iParent)
            : base(iParent)
        {
            this.mCollection = new List<VAccessLevel>();
            this.SetRootElement(iParent.GetRootElement());
            this.SetOdxTag(VOdxTagEnum.OT_AccessLevels);
        }

        /// <summary>
        /// Deep copy: each access level is cloned with this collection as its parent, so the source
        /// and the copy share no elements.
        /// </summary>
        public VAccessLevelCollection(VAccessLevelCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mCollection = new List<VAccessLevel>();
            this.SetRootElement(iParent.GetRootElement());

            foreach (VAccessLevel lAccessLevel in iRhs.mCollection)
            {
                this.mCollection.Add(lAccessLevel.Clone(this));
            }

            this.SetRootElement(iParent.GetRootElement());
        }
        #endregion

        public VAccessLevelCollection Clone(VOdxElement iParent)
        {
            return new VAccessLevelCollection(this, iParent);
        }

        #region Methods: IList<VAccessLevel> Members
        /// <summary>
        /// Declared as a method; the ICollection Count property further down forwards to it.
        /// </summary>
        public int Count()
        {
            return this.mCollection.Count;
        }

        public void Add(VAccessLevel iElementToAdd)
        {
            // Appends by inserting at the end, so additions take the same edit-mode path as
            // Insert.
            this.Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false and leaves the list untouched. In edit mode the element's
        /// ID entries are removed from the root's map before it is taken out of the list. OnChanged
        /// is raised even if the element was not in the list.
        /// </summary>
        public bool Remove(VAccessLevel iElementToRemove)
        {
            if (null != iElementToRemove)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }

                bool removed = this.mCollection.Remove(iElementToRemove);
                this.OnChanged();
                return removed;
            }

            return false;
        }

        public void Clear()
        {
            // In edit mode the remover visits this collection as a whole before the list is
            // emptied.
            if (IsInEditMode)
            {
                Accept(new IdRefMapRemover(GetRootElement()));
            }

            this.mCollection.Clear();
            this.OnChanged();
        }

        public IEnumerator<VAccessLevel> GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }

        public VAccessLevel this[int iValue]
        {
            get
            {
                return this.mCollection[iValue];
            }

            // Stores the element directly. Unlike Insert, it sets no physical parent, does no
            // edit-mode registration and does not call OnChanged.
            set
            {
                this.mCollection[iValue] = value;
            }
        }

        public VAccessLevel Find(Predicate<VAccessLevel> iPredicate)
        {
            return this.mCollection.Find(iPredicate);
        }

        public List<VAccessLevel> FindAll(Predicate<VAccessLevel> iPredicate)
        {
            return this.mCollection.FindAll(iPredicate);
        }

        public bool Contains(VAccessLevel item)
        {
            return this.mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VAccessLevel> predicate)
        {
            return this.mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VAccessLevel> predicate)
        {
            return this.mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VAccessLevel> predicate)
        {
            return this.mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VAccessLevel> item)
        {
            this.mCollection.ForEach(item);
        }

        public int IndexOf(VAccessLevel item)
        {
            return this.mCollection.IndexOf(item);
        }

        public int IndexOf(VAccessLevel item, int index)
        {
            return this.mCollection.IndexOf(item, index);
        }

        public int IndexOf(VAccessLevel item, int index, int count)
        {
            return this.mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The physical parent is set first, before registration and before the list insert. A null
        /// item throws at this call.
        /// </summary>
        public void Insert(int index, VAccessLevel item)
        {
            item.SetPhysicalParent(this);

            // Record references in IdRefMap and resolve References to objects.
            if (IsInEditMode)
            {
                // Runs only in edit mode; otherwise the item is stored without ID registration or
                // link resolution here.
                InvokeIdRefMapAdderAndLinkResolver(item);
            }

            this.mCollection.Insert(index, item);
            this.OnChanged();
        }

        public void RemoveAt(int index)
        {
            // Goes through Remove, so edit-mode cleanup and OnChanged still happen. An
            // out-of-range index throws from the list indexer.
            this.Remove(this.mCollection[index]);
        }
        #endregion

        #region Method: IOdxElementCollection Members
        /// <summary>
        /// Builds a new collection on each call, holding the same element instances.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection collection = new VOdxElementCollection();

            foreach (VAccessLevel accessLevel in this.mCollection)
            {
                collection.Add(accessLevel);
            }

            return collection;
        }
        #endregion

        #region Method: VOdxElement Members

        /// <summary>
        /// Handles the XPATH to my kids.  Strategy is to find the owner XML element (e.g. VEcuMem in case of VSessions) 
        /// and determine its XPATH.  Then generate my part starting with the name of the collection.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public override string GetXPath(VXPathType type)
        {
            string xpath = "";
            string indexTemp = "";
            // The parent builds its own path with this collection as the caller. Whatever index it
            // writes into indexTemp is discarded. For example, a parent path of ODX/X yields
            // ODX/X/ACCESS-LEVELS.
            xpath += GetPhysicalParent().GetInternalXPath(this, ref indexTemp, type);

            return xpath + "/ACCESS-LEVELS";
        }

        /// <summary>
        /// Called by a child while it builds its XPath. It returns the path up to and including
        /// this collection's segment, and writes into index the predicate the child puts after its
        /// own tag.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            // We are a collection tag - e.g. VSessions.  Stick ourselves into it.
            string xpath = "";
            xpath += GetPhysicalParent().GetInternalXPath(this, ref index, type);

            VQualified q = callerElement as VQualified;
            if (null != q && type == VXPathType.ShortName)
            {
                // For a qualified child with a ShortName XPath, the predicate names it by short
                // name; for example, a child named L1 gives SHORT-NAME='L1'.
                index = "SHORT-NAME='" + q.GetShortName() + "'";
            }
            else
            {
                // Calculate "local" index.
                int indexcount = 1;
                // Counts earlier siblings with the same XML tag, starting at 1. If the caller is
                // the third such access level, indexcount ends at 3. If the caller is not in the
                // list, the result is one more than the number of matching siblings.
                foreach (VOdxElement element in this.mCollection)
                {
                    if (element.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (element == callerElement)
                        {
                            break;
                        }

                        indexcount++;
                    }
                }

                index = indexcount.ToString();
            }

            // The segment name comes from the caller's ODX tag, not from a fixed string.
            return xpath + "/" + GetNameForXPATH(callerElement);
        }

        private string GetNameForXPATH(VOdxElement callerElement)
        {
            // Maps the caller's ODX tag to text and appends an S to form the plural collection
            // name.
            string result = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            result += "S";
            return result;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitAccessLevelCollection(this);
        }

        #endregion

        #region ODX Read Functions
        /// <summary>
        /// Elements that are not access levels are rejected before the tag is checked. Accepted
        /// ones go through Add, and so through the edit-mode path of Insert.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            // Handle foreign elements.
            VAccessLevel lAccessLevelElement = iElement as VAccessLevel;
            if (null == lAccessLevelElement)
            {
                return false;
            }

            switch (iEnum)
            {
                case VOdxTagEnum.OT_AccessLevel:
                    this.Add(lAccessLevelElement);
                    return true;

                default:
                    return false;
            }
        }
        #endregion

        #region Private Members
        private List<VAccessLevel> mCollection;
        #endregion

        public void CopyTo(VAccessLevel[] array, int arrayIndex)
        {
            this.mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VAccessLevel>.Count
        {
            get { return this.Count(); }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.mCollection.GetEnumerator();
        }
    }
}
