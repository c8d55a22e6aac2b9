/*
 * Holds the VVariableGroup children of an ODX element in order, exposed as an
 * IList<VVariableGroup> that is itself a tree element under the OT_VariableGroups tag. Every
 * addition goes through Insert: the collection becomes the group's physical parent, the group is
 * registered in edit mode, and OnChanged is raised. Remove and Clear undo the registration with an
 * IdRefMapRemover before the list changes. XML loading adds OT_VariableGroup children through
 * HandleTag. XPath building runs upward through the parents, and this collection adds the
 * VARIABLE-GROUPS step and a short-name or positional predicate for each child.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Vector.ODXToolset.ODX201Model
{
        /// <summary>
        /// The VOdxElement base makes the collection a node of its own between the owner and the
        /// groups; the IList members forward to the private list.
        /// </summary>
        [Serializable]
        public class VVariableGroupCollection : VOdxElement, IOdxElementCollection, IList<VVariableGroup>
        {
                /// <summary>
                /// Reads the root element from iParent, so a null parent throws; the list starts
                /// empty.
                /// </summary>
                public VVariableGroupCollection(VOdxElement iParent)
                                : base(iParent)
                {
                        mCollection = new List<VVariableGroup>();
                        this.SetRootElement(iParent.GetRootElement());
                        SetOdxTag(VOdxTagEnum.OT_VariableGroups);
                }
                /* deep copy constructor */
                public VVariableGroupCollection(VVariableGroupCollection iRhs, VOdxElement iParent)
                                : base(iRhs, iParent)
                {
                        // Each group is cloned with this collection as its parent.
                        // VVariableGroup's copy copies Id and Oid but starts with an empty
                        // References collection. Clones go straight into the list, bypassing
                        // Insert, so there is no OnChanged call and no edit-mode registration.
                        mCollection = new List<VVariableGroup>();

                        SetRootElement(iParent.GetRootElement());
                        foreach (VVariableGroup variableGroup_loopVariable in iRhs.mCollection)
                        {
                                mCollection.Add(variableGroup_loopVariable.Clone(this));
                        }
                        SetRootElement(iParent.GetRootElement());
                }
                /// <summary>
                /// The copy is attached to iParent, not to this collection's own parent.
                /// </summary>
                public VVariableGroupCollection Clone(VOdxElement iParent)
                {
                        return new VVariableGroupCollection(this, iParent);
                }

                /// <summary>
                /// The ICollection&lt;VVariableGroup&gt;.Count property below forwards to this
                /// method.
                /// </summary>
                public int Count()
                {
                        return mCollection.Count;
                }


                /// <summary>
                /// Appends by inserting at position Count(), so Add follows Insert's steps exactly.
                /// </summary>
                public void Add(VVariableGroup iElementToAdd)
                {
                        Insert(Count(), iElementToAdd);
                }

                /// <summary>
                /// Null gives false with no side effects. In edit mode the group is walked by an
                /// IdRefMapRemover for the root before removal. OnChanged fires even when the group
                /// was absent and false is returned.
                /// </summary>
                public bool Remove(VVariableGroup iElementToRemove)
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
                /// The edit-mode remover visits the whole collection through Accept before the list
                /// is emptied; OnChanged runs even for an empty list.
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
                /// Hands out the list's enumerator, so adding or removing during enumeration throws
                /// InvalidOperationException.
                /// </summary>
                public IEnumerator<VVariableGroup> GetEnumerator()
                {
                        return mCollection.GetEnumerator();
                }

                /// <summary>
                /// Direct access to the list slot; an index outside 0 to Count()-1 throws
                /// ArgumentOutOfRangeException.
                /// </summary>
                public VVariableGroup this[int iValue]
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
                /// Returns null when no group satisfies the predicate.
                /// </summary>
                public VVariableGroup Find(Predicate<VVariableGroup> iPredicate)
                {
                        return mCollection.Find(iPredicate);
                }

                /// <summary>
                /// Returns a fresh list each time, which is empty when nothing matches.
                /// </summary>
                public List<VVariableGroup> FindAll(Predicate<VVariableGroup> iPredicate)
                {
                        return mCollection.FindAll(iPredicate);
                }
                public bool Contains(VVariableGroup item)
                {
                        return mCollection.Contains(item);
                }

                /// <summary>
                /// These FindIndex and IndexOf overloads return -1 when nothing is found and throw
                /// when the start or count reaches past the list, as List does.
                /// </summary>
                public int FindIndex(Predicate<VVariableGroup> predicate)
                {
                        return mCollection.FindIndex(predicate);
                }

                public int FindIndex(int startIndex, Predicate<VVariableGroup> predicate)
                {
                        return mCollection.FindIndex(startIndex, predicate);
                }

                public int FindIndex(int startIndex, int count, Predicate<VVariableGroup> predicate)
                {
                        return mCollection.FindIndex(startIndex, count, predicate);
                }

                public void ForEach(Action<VVariableGroup> item)
                {
                        mCollection.ForEach(item);
                }

                public int IndexOf(VVariableGroup item)
                {
                        return mCollection.IndexOf(item);
                }

                public int IndexOf(VVariableGroup item, int index)
                {
                        return mCollection.IndexOf(item, index);
                }

                public int IndexOf(VVariableGroup item, int index, int count)
                {
                        return mCollection.IndexOf(item, index, count);
                }

                /// <summary>
                /// First the group's physical parent becomes this collection, then edit mode
                /// registers it, then it is stored and OnChanged fires. A null group throws at
                /// SetPhysicalParent. An index greater than Count() throws in List.Insert after the
                /// parent and registration steps have already happened.
                /// </summary>
                public void Insert(int index, VVariableGroup item)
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
                /// Fetches the group by index, then delegates to Remove for edit-mode cleanup and
                /// notification; an invalid index throws first.
                /// </summary>
                public void RemoveAt(int index)
                {
                        Remove(mCollection[index]);
                }

                /// <summary>
                /// Each call returns a new VOdxElementCollection containing the groups in list
                /// order.
                /// </summary>
                public VOdxElementCollection GetAsOdxElementCollection()
                {
                        VOdxElementCollection result = new VOdxElementCollection();
                        foreach (VVariableGroup item in mCollection)
                        {
                                result.Add(item);
                        }
                        return result;
                }

                /*functions from VOdxElement:*/
                public override string GetXPath(VXPathType type)
                {
                        // The path to this collection is the parent's path to it plus the fixed
                        // VARIABLE-GROUPS step; the index the parent returns is ignored.
                        string result = "";
                        string index = "";
                        result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
                        return result += "/VARIABLE-GROUPS";
                }
                /// <summary>
                /// A group calls this while building its own path. The parent's path down to this
                /// collection is extended by a step named after the group's tag, and the group's
                /// predicate is returned in index.
                /// </summary>
                public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
                {
                        string result = "";
                        result += GetPhysicalParent().GetInternalXPath(this, ref index, type);
                        VQualified qualified = callerElement as VQualified;
                        // VVariableGroup derives from VQualified, so in ShortName mode a group's
                        // predicate is its short name, e.g. SHORT-NAME='G1'. Other path types use
                        // position, and the parent's index is replaced in both cases.
                        if (null != qualified && VXPathType.ShortName == type)
                        {
                                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
                        }
                        else
                        {
                                // Counting starts at 1 and includes only siblings with the
                                // caller's XML tag that come before it. Example: for groups [G1,
                                // G2, G3] with one tag and G3 as caller, G1 and G2 each add one,
                                // so index is "3".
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
                        // The caller's ODX tag is mapped to a string and "S" is appended to form
                        // the step name.
                        string nodeName = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
                        nodeName += "S";
                        return nodeName;
                }
                public override void Accept(VOdxElementVisitor visitor)
                {
                        // Dispatches to the visitor's VisitVariableGroupCollection overload.
                        visitor.VisitVariableGroupCollection(this);
                }
                /// <summary>
                /// method for the deserialisation from Xml
                /// </summary>
                /// <param name="iEnum"></param>
                /// <param name="iElement"></param>
                public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
                {
                        // Anything that is not a VVariableGroup is rejected before the tag is
                        // checked. OT_VariableGroup children go through Add, which gives them this
                        // parent and edit-mode registration.
                        VVariableGroup group = iElement as VVariableGroup;
                        if (null == group)
                        {
                                return false;
                        }
                        switch (iEnum)
                        {
                                case VOdxTagEnum.OT_VariableGroup:
                                        Add(group);
                                        return true;
                                default:
                                        return false; ;
                        }
                }



                #region ICollection<VVariableGroup> Members
                /// <summary>
                /// Copies the groups in order starting at arrayIndex; a target array that is too
                /// short makes List.CopyTo throw.
                /// </summary>
                public void CopyTo(VVariableGroup[] array, int arrayIndex)
                {
                        mCollection.CopyTo(array, arrayIndex);
                }
                /// <summary>
                /// Explicit so that the interface property can sit alongside the Count() method.
                /// </summary>
                int System.Collections.Generic.ICollection<VVariableGroup>.Count
                {
                        get { return Count(); }
                }
                /// <summary>
                /// Reports false, so generic code may add and remove through the interface.
                /// </summary>
                public bool IsReadOnly
                {
                        get { return false; }
                }
                #endregion
                #region IEnumerable<VVariableGroup> Members
                IEnumerator IEnumerable.GetEnumerator()
                {
                        return mCollection.GetEnumerator();
                }
                #endregion



                /// <summary>
                /// The single store for all list operations, kept in document order.
                /// </summary>
                private List<VVariableGroup> mCollection;
        }
}//end of namespace Vector.ODXToolset.ODX201Model
