/*
 * Keeps the ordered ECU groups of one parent element and exposes them as an IList. Every addition
 * goes through Insert, whether it comes from Add, from the parser's HandleTag or from a direct
 * call. Insert parents the group and, in edit mode, registers it in the root's id/reference map
 * and resolves its links. Remove and Clear take entries out of that map in edit mode, and each of
 * these changes raises the change notification. GetInternalXPath lets a group build its own path,
 * selecting it either by short name or by position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VEcuGroupCollection : VOdxElement, IOdxElementCollection, IList<VEcuGroup>
    {
        private List<VEcuGroup> mCollection;

        public VEcuGroupCollection(VOdxElement iParent)
            : base(iParent)
        {
            mCollection = new List<VEcuGroup>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_EcuGroups);
        }

        /// <summary>
        /// Groups are cloned one by one with the new collection as parent, and their order is kept.
        /// </summary>
        public VEcuGroupCollection(VEcuGroupCollection iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mCollection = new List<VEcuGroup>();
            SetRootElement(iParent.GetRootElement());
            foreach (VEcuGroup helper in iRhs.mCollection)
            {
                VEcuGroup item = helper.Clone(this);
                mCollection.Add(item);
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VEcuGroupCollection Clone(VOdxElement iParent)
        {
            return new VEcuGroupCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appending means inserting at Count, so all of Insert's handling applies.
        /// </summary>
        public void Add(VEcuGroup iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false at once. For a group that is not in the list, edit-mode
        /// removal from the map still runs, then List.Remove returns false and OnChanged is raised
        /// anyway.
        /// </summary>
        public Boolean Remove(VEcuGroup iElementToRemove)
        {
            if (iElementToRemove != null)
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                Boolean helper = mCollection.Remove(iElementToRemove);
                OnChanged();
                return helper;
            }
            return false;
        }
        /// <summary>
        /// In edit mode the remover visits the whole collection before the list is emptied.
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

        public IEnumerator<VEcuGroup> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        public VEcuGroup this[int iValue]
        {
            get
            {
                return mCollection[iValue];
            }
            // Writing through the indexer stores the group as given, with no parent update, no map
            // registration and no notification.
            set
            {
                mCollection[iValue] = value;
            }
        }

        public VEcuGroup Find(Predicate<VEcuGroup> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        public List<VEcuGroup> FindAll(Predicate<VEcuGroup> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }

        public Boolean Contains(VEcuGroup item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VEcuGroup> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VEcuGroup> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VEcuGroup> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VEcuGroup> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VEcuGroup item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VEcuGroup item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VEcuGroup item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The order is: set the parent, then do edit-mode registration and link resolution, then
        /// insert into the list and notify. List.Insert throws for an index below 0 or above Count,
        /// but only after the group has been parented and registered.
        /// </summary>
        public void Insert(int index, VEcuGroup item)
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
        /// The group is fetched by index and handed to Remove, so it gets the same edit-mode
        /// cleanup; the result of Remove is dropped.
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove(mCollection[index]);
        }

        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection collection = new VOdxElementCollection();
            foreach(VOdxElement helper in mCollection)
            {
                collection.Add(helper);
            }
            return collection;
        }

        /// <summary>
        /// The index returned by the parent is ignored, and the collection's fixed element name
        /// ends the path.
        /// </summary>
        public override String GetXPath(VXPathType type)
        {
            String xpath = "";
            String dummyIndex = "";
            xpath += GetPhysicalParent().GetInternalXPath(this, ref dummyIndex, type);
            return (xpath += "/ECU-GROUPS");
        }

        public override String GetInternalXPath(VOdxElement callerElement, 
                                                  ref String index, VXPathType type)
        {
            String xpath = "";
            xpath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
            VQualified qual = callerElement as VQualified;
            // ECU groups are VQualified, so for short-name paths a group is picked by name; for
            // example, short name G1 gives SHORT-NAME='G1'.
            if((qual != null) && (type == VXPathType.ShortName))
            {
                index = "SHORT-NAME='" + qual.GetShortName() + "'";
            }
            else
            {
                // Otherwise the index is the 1-based position among groups with the same tag. For
                // groups G1, G2 and G3 with caller G2, only G1 is counted before the loop stops,
                // so the index is "2".
                int indexHelper = 1;
                foreach (VEcuGroup helper in mCollection)
                {
                    VOdxElement odxElem = helper as VOdxElement;
                    if (odxElem.GetXmlTag() == callerElement.GetXmlTag())
                    {
                        if (odxElem == callerElement)
                        {
                            break;
                        }
                        else
                        {
                            indexHelper++;
                        }
                    }
                }
                index = indexHelper.ToString();
            }
            return (xpath += "/" + GetNameForXPATH(callerElement));
        }
        /// <summary>
        /// The plural element name is the mapper's name for the caller's tag plus S.
        /// </summary>
        private String GetNameForXPATH(VOdxElement callerElement)
        {
            String name = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            name += "S";
            return name;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuGroupCollection(this);
        }

        /// <summary>
        /// Elements that are not a VEcuGroup are refused before the tag is checked, and only the
        /// ECU-group tag appends.
        /// </summary>
        public override Boolean HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {
            VEcuGroup helper = iElement as VEcuGroup;
            if (helper == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_EcuGroup:
                    Add(helper);
                    return true;

                default:
                    return false;
            }
        }

        #region ICollection<VEcuGroup> Members

        public void CopyTo(VEcuGroup[] array, int arrayIndex)
        {
            mCollection.CopyTo(array, arrayIndex);
        }

        int ICollection<VEcuGroup>.Count
        {
            get { return Count(); }
        }

        public Boolean IsReadOnly
        {
            get { return false; }
        }

        #endregion
        

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }

        #endregion
    }
}
