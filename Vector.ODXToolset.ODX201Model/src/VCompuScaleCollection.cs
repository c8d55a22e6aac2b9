/*
 * Holds the ordered list of compu scales of a computation method and exposes it as an IList while
 * doing model bookkeeping on every change. Insert, which Add uses, sets the element's parent and
 * registers it in edit mode. Remove, which RemoveAt uses, and Clear unregister elements in edit
 * mode, and all three raise OnChanged. The collection also acts as the compu-scales side of a
 * choice between scales and program code. Building an XPath asks the parent for its path and
 * appends this collection's segment, computing each child's position by tag or short name.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VCompuScaleCollection : VOdxElement, ICompuScalesProgCodeChoice, IOdxElementCollection, IList<VCompuScale>
    {

        private List<VCompuScale> mCollection;

        public VCompuScaleCollection(VOdxElement iParent) : base(iParent)
        {
            mCollection = new List<VCompuScale>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_CompuScales);
        }

        /// <summary>
        /// Each scale is cloned with this collection as parent, in source order. The root is set
        /// before the loop, so the collection already has its root while the clones are created,
        /// and it is set again afterwards.
        /// </summary>
        public VCompuScaleCollection(VCompuScaleCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mCollection = new List<VCompuScale>();
            SetRootElement(iParent.GetRootElement());
            foreach (VCompuScale CompuScale in iRhs.mCollection)
            {
                mCollection.Add(CompuScale.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VCompuScaleCollection Clone(VOdxElement iParent)
        {
            return new VCompuScaleCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends by inserting at the current count, so the element gets the same parent and
        /// id-map handling as Insert.
        /// </summary>
        public void Add(VCompuScale iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// A null argument returns false and raises nothing. Otherwise, in edit mode, the element's
        /// ids are removed from the root's map. OnChanged fires whether or not the element was
        /// actually in the list, and the returned flag reports only the list removal.
        /// </summary>
        public bool Remove(VCompuScale iElementToRemove)
        {
            if (iElementToRemove != null) 
            {
                if (IsInEditMode)
                {
                    iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
                }
                bool res = mCollection.Remove(iElementToRemove);
                OnChanged();
                return res;
            }
            return false;
        }

        /// <summary>
        /// In edit mode the remover runs over the whole collection through its own Accept while the
        /// elements are still present. Their ids therefore leave the map before the list is
        /// emptied.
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

        public new IEnumerator<VCompuScale> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }


        
        public VCompuScale this[int iValue]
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

        
        public VCompuScale Find(Predicate<VCompuScale> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        
        public List<VCompuScale> FindAll(Predicate<VCompuScale> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }


        public bool Contains(VCompuScale item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VCompuScale> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VCompuScale> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VCompuScale> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VCompuScale> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VCompuScale item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VCompuScale item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VCompuScale item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The parent is set first and registration follows, so the element already belongs to this
        /// collection when the id-map adder and link resolver run. The list insertion and OnChanged
        /// come last. A null item fails at the first line.
        /// </summary>
        public void Insert(int index, VCompuScale item)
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
        /// Reads the element at the index, which throws for an out-of-range index, then removes it
        /// through Remove so the edit-mode and change handling apply.
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove((VCompuScale)mCollection[index]);
        }

        /// <summary>
        /// Builds a new VOdxElementCollection on each call, filled with the current scales in
        /// order. Adding to or removing from the result does not touch this collection's list.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection oldCollection = new VOdxElementCollection();
            foreach (VCompuScale itOdx in mCollection)
            {
                oldCollection.Add(itOdx);
            }
            return oldCollection;
        }
        
        //XPath
        public override string GetXPath(VXPathType type)
        {
            String myxpath = "";
            String index = ""; // needed to get [index] in XPath

            myxpath += GetPhysicalParent().GetInternalXPath(this, ref index, type); // method of calling object
            myxpath += "/COMPU-SCALES";

            return myxpath;
        }

        /// <summary>
        /// Worked example: in a mode other than ShortName, suppose three scales share the caller's
        /// XML tag and the caller is the third. indexCount starts at 1, rises to 3 over the first
        /// two matches and stops at the caller, so index becomes "3". Elements with another tag do
        /// not count. VCompuScale is not a VQualified, so a scale caller always takes this counting
        /// branch. The parent's path is built first, and the index it may write is then overwritten
        /// here.
        /// </summary>
        public override string GetInternalXPath(VOdxElement callerElement, ref String index, VXPathType type) // method of calling object
        {
            String myxpath = "";
            myxpath += GetPhysicalParent().GetInternalXPath(this, ref index, type); // method of calling object
            // get SHORTNAME, add current element to xpath
            VQualified qualified = callerElement as VQualified;
            if (qualified != null && type == VXPathType.ShortName)
            {
                index = "SHORT-NAME='" + qualified.GetShortName() + "'";
            }//end if1
            else
            {
                int indexCount = 1;
                foreach (VCompuScale element in mCollection)
                {
                    VOdxElement currentElement = (VOdxElement)element;
                    if (currentElement.GetXmlTag() == callerElement.GetXmlTag())//check if already indexed
                    {
                        // compare memoryaddresses to determine index
                        if (ReferenceEquals(currentElement, callerElement))
                        {
                            break;
                        }
                        indexCount++;
                    }//end check
                }//end foreach
                index = indexCount.ToString();
            }//end else1
            myxpath += "/" + GetNameForXPATH(callerElement);
            return myxpath;
        }

        /// <summary>
        /// The segment is the mapper's text for the caller's ODX tag with an S appended.
        /// </summary>
        private string GetNameForXPATH(VOdxElement callerElement)
        {
            String myEnumString = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
            myEnumString += "S";
            return myEnumString;
        }//end Method GetNameForXPATH()

        //AcceptVisitor
        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitCompuScaleCollection(this);
        }

        //HandleTag
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {

            // Any element that is not a VCompuScale is refused before the tag is looked at. Only
            // OT_CompuScale is accepted, and it is appended, so parsed scales keep document order.
            VCompuScale typedElement = iElement as VCompuScale;
            if (typedElement == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_CompuScale:
                    Add(typedElement);
                    return true;
                default:
                    return false;
            }
        }



    /// <summary>
    /// As the compu-scales side of the scales/program-code choice, IsCompuScales is true,
    /// IsProgCode is false and GetAsProgCode is null. Cloning the choice makes a deep copy through
    /// Clone.
    /// </summary>
    public bool IsCompuScales()
    {
        return true;
    }
    public VCompuScaleCollection GetAsCompuScales()
    {
        return this;
    }
    public bool IsProgCode()
    {
        return false;
    }
    public VProgCode GetAsProgCode()
    {
        return null;
    }
    public ICompuScalesProgCodeChoice CloneCompuScalesProgCodeChoice(VOdxElement iParent)
    {
        return Clone(iParent);
    }

    public void CopyTo(VCompuScale[] array, int arrayIndex)
    {
        mCollection.CopyTo(array, arrayIndex);
    }

    int ICollection<VCompuScale>.Count
    {
        get
        {
            return this.Count(); 
        }
    }

    public bool IsReadOnly
    {
        get
        {
            return false; 
        }
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
        return mCollection.GetEnumerator();
    }

    }
}
