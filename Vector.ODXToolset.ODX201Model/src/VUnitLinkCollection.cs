/*
 * Keeps an ordered list of VUnitLink children and exposes it as an IList<VUnitLink> that is itself
 * an element in the ODX tree. Adding goes through Insert, which makes the collection the link's
 * physical parent and, in edit mode, passes the link to InvokeIdRefMapAdderAndLinkResolver. Remove
 * and Clear run an IdRefMapRemover first when in edit mode, and Insert, Clear and non-null Remove
 * all finish with OnChanged. XML loading feeds OT_UnitRef children in through HandleTag. When a
 * child builds its XPath, it calls GetInternalXPath here, which adds one step and an index
 * predicate to the parent's path.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// The VOdxElement base lets the collection sit in the element tree as the physical parent
        /// of its links, while the IList implementation forwards to the private list.
        /// </summary>
        [Serializable]
        public class VUnitLinkCollection : VOdxElement, IOdxElementCollection, IList<VUnitLink>
        {
                /// <summary>
                /// iParent must not be null because its root element is read; the new collection
                /// starts empty with the OT_UnitRefs tag.
                /// </summary>
                public VUnitLinkCollection(VOdxElement iParent)
                                : base(iParent)
                {
                        mCollection = new List<VUnitLink>();
                        this.SetRootElement(iParent.GetRootElement());
                        SetOdxTag(VOdxTagEnum.OT_UnitRefs);
                }
                /* deep copy constructor */
                public VUnitLinkCollection(VUnitLinkCollection iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        // Each source link is cloned with this collection as its parent, so the
                        // copy shares no link objects with iRhs. Clones are added straight to the
                        // list rather than through Insert, so no OnChanged call and no edit-mode
                        // registration happens here.
                        mCollection = new List<VUnitLink>();

                        SetRootElement(iParent.GetRootElement());
                        foreach (VUnitLink unitLink_loopVariable in iRhs.mCollection)
                        {
                                mCollection.Add(unitLink_loopVariable.Clone(this));
                        }
                        SetRootElement(iParent.GetRootElement());
                }
                /// <summary>
                /// The result belongs to iParent, which may differ from this collection's own
                /// parent.
                /// </summary>
                public VUnitLinkCollection Clone(VOdxElement iParent)
                {
                        return new VUnitLinkCollection(this, iParent);
                }

                /// <summary>
                /// A method, not a property; the explicit ICollection&lt;VUnitLink&gt;.Count
                /// further down forwards to it.
                /// </summary>
                public int Count()
                {
                        return mCollection.Count;
                }


                /// <summary>
                /// Inserting at index Count() appends, so Add gets the same parenting, registration
                /// and change notification as Insert.
                /// </summary>
                public void Add(VUnitLink iElementToAdd)
                {
                        Insert(Count(), iElementToAdd);
                }

                /// <summary>
                /// A null argument returns false and changes nothing. Otherwise, in edit mode the
                /// element is walked by an IdRefMapRemover for the root before it leaves the list.
                /// OnChanged is called even when the element was not found and the result is false.
                /// </summary>
                public bool Remove(VUnitLink iElementToRemove)
                {
                        if (iElementToRemove != null)
                        {
                                if (IsInEditMode)
                                {
                                        iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                                }
                                bool result = mCollection.Remove(iElementToRemove);
                                OnChanged();
                                return result;
                        }
                        return false;
                }

                /// <summary>
                /// In edit mode the remover is applied to the collection itself through Accept,
                /// before the entries are dropped; OnChanged follows even if the list was already
                /// empty.
                /// </summary>
                public void Clear()
                {
                        if (IsInEditMode)
                        {
                                this.Accept(new IdRefMapRemover(GetRootElement()));
                        }
                        mCollection.Clear();
                        OnChanged();
                }

                /// <summary>
                /// Returns the list's own enumerator, so changing the collection inside a foreach
                /// over it throws InvalidOperationException.
                /// </summary>
                public IEnumerator<VUnitLink> GetEnumerator()
                {
                        return mCollection.GetEnumerator();
                }

                /// <summary>
                /// Reads and writes the list slot directly; an index outside 0 to Count()-1 throws
                /// ArgumentOutOfRangeException.
                /// </summary>
                public VUnitLink this[int iValue]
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
                /// Returns null when no link matches the predicate.
                /// </summary>
                public VUnitLink Find(Predicate<VUnitLink> iPredicate)
                {
                        return mCollection.Find(iPredicate);
                }

                /// <summary>
                /// Always returns a new list, which is empty when nothing matches.
                /// </summary>
                public List<VUnitLink> FindAll(Predicate<VUnitLink> iPredicate)
                {
                        return mCollection.FindAll(iPredicate);
                }
                public bool Contains(VUnitLink item)
                {
                        return mCollection.Contains(item);
                }

                /// <summary>
                /// The FindIndex and IndexOf overloads follow List rules: they return -1 when
                /// nothing is found and throw when startIndex or count reaches outside the list.
                /// </summary>
                public int FindIndex(Predicate<VUnitLink> predicate)
                {
                        return mCollection.FindIndex(predicate);
                }

                public int FindIndex(int startIndex, Predicate<VUnitLink> predicate)
                {
                        return mCollection.FindIndex(startIndex, predicate);
                }

                public int FindIndex(int startIndex, int count, Predicate<VUnitLink> predicate)
                {
                        return mCollection.FindIndex(startIndex, count, predicate);
                }

                public void ForEach(Action<VUnitLink> item)
                {
                        mCollection.ForEach(item);
                }

                public int IndexOf(VUnitLink item)
                {
                        return mCollection.IndexOf(item);
                }

                public int IndexOf(VUnitLink item, int index)
                {
                        return mCollection.IndexOf(item, index);
                }

                public int IndexOf(VUnitLink item, int index, int count)
                {
                        return mCollection.IndexOf(item, index, count);
                }

                /// <summary>
                /// The order of steps matters. The item first gets this collection as its physical
                /// parent, then is registered in edit mode, and only then is stored and OnChanged
                /// raised. A null item fails at SetPhysicalParent, and an index above Count() makes
                /// List.Insert throw after the first two steps have already run.
                /// </summary>
                public void Insert(int index, VUnitLink item)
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
                /// The element is looked up by index and handed to Remove, so edit-mode cleanup and
                /// OnChanged apply. A bad index throws before anything changes.
                /// </summary>
                public void RemoveAt(int index)
                {
                        Remove(mCollection[index]);
                }

                /// <summary>
                /// Builds a new VOdxElementCollection on every call, with the links in list order.
                /// </summary>
                public VOdxElementCollection GetAsOdxElementCollection()
                {
                        VOdxElementCollection result = new VOdxElementCollection();
                        foreach (VUnitLink item in mCollection)
                        {
                                result.Add(item);
                        }
                        return result;
                }

                /*functions from VOdxElement:*/
                public override string GetXPath(VXPathType type)
                {
                        // Builds this collection's own path from its parent's path plus the
                        // UNIT-REFS step.
                        string result = "";
                        string index = "";
                        // The parent is asked for the path down to this collection, with this as
                        // the caller; the index it writes back is not used.
                        result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
                        return result += "/UNIT-REFS";
                }
                /// <summary>
                /// A child link calls this while building its own path. The parent supplies the
                /// path up to this collection, one step named after the child's tag is added, and
                /// the child's predicate is passed back through index.
                /// </summary>
                public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
                {
                        string result = "";
                        result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
                        VQualified qualified = callerElement as VQualified;
                        // For ShortName paths, a VQualified caller is identified by its short
                        // name; any other caller or path type falls back to its position. Either
                        // way, the index set by the parent call is overwritten.
                        if (null != qualified && VXPathType.ShortName == type)
                        {
                                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
                        }
                        else
                        {
                                // The position is 1-based and counts only earlier siblings that
                                // have the caller's XML tag. Example: in [A, B, C], A and C share
                                // a tag and B does not. For caller C, A raises i to 2, B is
                                // skipped, and C stops the loop, so index is "2".
                                int i = 1;
                                foreach (VOdxElement  element_loopVariable in mCollection)
                                {
                                        VOdxElement element = element_loopVariable;
                                        if (element.GetXmlTag() == callerElement.GetXmlTag())
                                        {
                                                if (element == callerElement)
                                                {
                                                        break;
                                                }
                                                else
                                                {
                                                        i++;
                                                }
                                        }
                                }
                                index = i.ToString();
                        }
                        return result += "/" + GetNameForXPATH(callerElement);
                }
                private string GetNameForXPATH(VOdxElement callerElement)
                {
                        // The step name is the caller's ODX tag, mapped to a string, with "S"
                        // appended.
                        string nodeName = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
                        nodeName += "S";
                        return nodeName;
                }
                public override void Accept(VOdxElementVisitor visitor)
                {
                        // Double dispatch: the visitor's VisitUnitLinkCollection overload handles
                        // this type.
                        visitor.VisitUnitLinkCollection(this);
                }
                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iEnum"></param>
                /// <param name="iElement"></param>
                public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
                {
                        // Any element that is not a VUnitLink is refused whatever its tag.
                        // Accepted links go through Add, so loaded links get this parent and, in
                        // edit mode, registration.
                        VUnitLink link = iElement as VUnitLink;
                        if (null == link)
                        {
                                return false;
                        }
                        switch (iEnum)
                        {
                                case VOdxTagEnum.OT_UnitRef:
                                        Add(link);
                                        return true;
                                default:
                                        return false; ;
                        }
                }



                #region ICollection<VUnitLink> Members
                /// <summary>
                /// Copies in list order starting at arrayIndex; List.CopyTo throws if the array is
                /// too short.
                /// </summary>
                public void CopyTo(VUnitLink[] array, int arrayIndex)
                {
                        mCollection.CopyTo(array, arrayIndex);
                }
                /// <summary>
                /// Implemented explicitly so the interface property can exist next to the public
                /// Count() method.
                /// </summary>
                int System.Collections.Generic.ICollection<VUnitLink>.Count
                {
                        get { return Count(); }
                }
                /// <summary>
                /// Always false, so generic callers may add and remove through the interface.
                /// </summary>
                public bool IsReadOnly
                {
                        get { return false; }
                }
                #endregion
                #region IEnumerable<VUnitLink> Members
                /// <summary>
                /// Non-generic enumeration uses the same list enumerator.
                /// </summary>
                IEnumerator IEnumerable.GetEnumerator()
                {
                        return mCollection.GetEnumerator();
                }
                #endregion



                /// <summary>
                /// The store behind every list operation, kept in document order and created empty
                /// by both constructors.
                /// </summary>
                private List<VUnitLink> mCollection;
        }
}//end of namespace Vector.ODXToolset.ODX201Model
