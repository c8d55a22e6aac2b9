/*
 * Holds the ordered data blocks of their parent as an IList while doing model bookkeeping on every
 * change. Insert, which Add uses, sets the block's parent and, in edit mode, registers it in the
 * root's id and reference maps. Remove, which RemoveAt uses, and Clear unregister blocks in edit
 * mode, and all three raise OnChanged. Building an XPath asks the parent for its own path, appends
 * the DATABLOCKS segment, and gives each child a position by short name or by counting same-tag
 * siblings.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VDatablockCollection : VOdxElement, IOdxElementCollection, IList<VDatablock>
    {

        private List<VDatablock> mCollection;

        public VDatablockCollection(VOdxElement iParent) : base(iParent)
        {
            mCollection = new List<VDatablock>();
            SetRootElement(iParent.GetRootElement());
            SetOdxTag(VOdxTagEnum.OT_Datablocks);
        }

        /// <summary>
        /// Blocks are cloned in source order with this collection as parent. Because the VDatablock
        /// copy constructor starts each clone with an empty references list, links aimed at the
        /// source blocks are not carried over.
        /// </summary>
        public VDatablockCollection(VDatablockCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
        {
            mCollection = new List<VDatablock>();
            SetRootElement(iParent.GetRootElement());
            foreach (VDatablock Datablock in iRhs.mCollection)
            {
                mCollection.Add(Datablock.Clone(this));
            }
            SetRootElement(iParent.GetRootElement());
        }

        public VDatablockCollection Clone(VOdxElement iParent)
        {
            return new VDatablockCollection(this, iParent);
        }

        public int Count()
        {
            return mCollection.Count;
        }

        /// <summary>
        /// Appends by inserting at the current count, so parent and id-map handling match Insert.
        /// </summary>
        public void Add(VDatablock iElementToAdd)
        {
            Insert(Count(), iElementToAdd);
        }

        /// <summary>
        /// Null gives false with no notification. For any other block, OnChanged fires even if the
        /// block was not in the list, and the result only reports whether List.Remove found it.
        /// </summary>
        public bool Remove(VDatablock iElementToRemove)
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
        /// Visiting the collection itself with the remover unregisters every block while the blocks
        /// are still reachable, before the list is emptied.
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

        public new IEnumerator<VDatablock> GetEnumerator()
        {
            return mCollection.GetEnumerator();
        }


        
        public VDatablock this[int iValue]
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

        
        public VDatablock Find(Predicate<VDatablock> iPredicate)
        {
            return mCollection.Find(iPredicate);
        }

        
        public List<VDatablock> FindAll(Predicate<VDatablock> iPredicate)
        {
            return mCollection.FindAll(iPredicate);
        }


        public bool Contains(VDatablock item)
        {
            return mCollection.Contains(item);
        }

        public int FindIndex(Predicate<VDatablock> predicate)
        {
            return mCollection.FindIndex(predicate);
        }

        public int FindIndex(int startIndex, Predicate<VDatablock> predicate)
        {
            return mCollection.FindIndex(startIndex, predicate);
        }

        public int FindIndex(int startIndex, int count, Predicate<VDatablock> predicate)
        {
            return mCollection.FindIndex(startIndex, count, predicate);
        }

        public void ForEach(Action<VDatablock> item)
        {
            mCollection.ForEach(item);
        }

        public int IndexOf(VDatablock item)
        {
            return mCollection.IndexOf(item);
        }

        public int IndexOf(VDatablock item, int index)
        {
            return mCollection.IndexOf(item, index);
        }

        public int IndexOf(VDatablock item, int index, int count)
        {
            return mCollection.IndexOf(item, index, count);
        }

        /// <summary>
        /// The block is attached to this collection before registration, so it already has its
        /// parent when links are resolved. The list is changed and listeners are notified
        /// afterwards.
        /// </summary>
        public void Insert(int index, VDatablock item)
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
        /// The indexer read throws ArgumentOutOfRangeException for a bad index. Otherwise the
        /// removal goes through Remove and gets the same bookkeeping.
        /// </summary>
        public void RemoveAt(int index)
        {
            Remove((VDatablock)mCollection[index]);
        }

        /// <summary>
        /// A fresh VOdxElementCollection is filled on every call, so callers may change it without
        /// affecting this list.
        /// </summary>
        public VOdxElementCollection GetAsOdxElementCollection()
        {
            VOdxElementCollection oldCollection = new VOdxElementCollection();
            foreach (VDatablock itOdx in mCollection)
            {
                oldCollection.Add(itOdx);
            }
            return oldCollection;
        }
        
        //XPath
        public override string GetXPath(VXPathType type)
        {
            // The index filled by the parent chain is not used here. The result is the parent's
            // path followed by /DATABLOCKS.
            String myxpath = "";
            String index = ""; // needed to get [index] in XPath

            myxpath += GetPhysicalParent().GetInternalXPath(this, ref index, type); // method of calling object
            myxpath += "/DATABLOCKS";

            return myxpath;
        }

        /// <summary>
        /// Example in ShortName mode: a data block named Main yields the index SHORT-NAME='Main'.
        /// In other modes, if the caller is the second of two same-tag blocks, indexCount goes from
        /// 1 to 2 at the first match and stops at the caller, giving "2". A caller not found in the
        /// list gets one more than the number of same-tag blocks.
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
                foreach (VDatablock element in mCollection)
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
        /// The segment is the tag mapper's text for the caller's tag with an S appended.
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
            visitor.VisitDatablockCollection(this);
        }

        //HandleTag
        public override bool HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
        {

            // Elements that are not a VDatablock are refused before the tag is checked. Only
            // OT_Datablock is accepted, and it is appended at the end.
            VDatablock typedElement = iElement as VDatablock;
            if (typedElement == null)
            {
                return false;
            }
            switch (iEnum)
            {
                case VOdxTagEnum.OT_Datablock:
                    Add(typedElement);
                    return true;
                default:
                    return false;
            }
        }





    public void CopyTo(VDatablock[] array, int arrayIndex)
    {
        mCollection.CopyTo(array, arrayIndex);
    }

    /// <summary>
    /// The public Count is a method, so the IList Count property is implemented explicitly and
    /// forwards to it.
    /// </summary>
    int ICollection<VDatablock>.Count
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
