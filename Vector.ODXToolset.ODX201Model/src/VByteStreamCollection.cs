namespace Vector.ODXToolset.ODX201Model
{

using System;
using System.Collections.Generic;

/// <summary>
/// Ordered list of byte streams that owns its items: each inserted element gets this collection as
/// physical parent, and in edit mode the link registry of the root is kept in step with every add
/// and remove.
/// </summary>
[Serializable]
public class VByteStreamCollection : VOdxElement, IOdxElementCollection, IList<VByteStream>
{
	//constructor
	public VByteStreamCollection(VOdxElement iParent) : base(iParent)
	{
		mCollection = new List<VByteStream>();
		// The root must be known before any Insert, because edit-mode registration looks it up
		// through GetRootElement.
		SetRootElement(iParent.GetRootElement());
		
		SetOdxTag(VOdxTagEnum.OT_ByteStreams);
	}
	public VByteStreamCollection(VByteStreamCollection iRhs, VOdxElement iParent) : base(iRhs, iParent)
	{
		mCollection = new List<VByteStream>();
		// Each clone gets this new collection as parent, so the copies never share children with
		// iRhs.
		SetRootElement(iParent.GetRootElement()); // Needed for the Insert-calls later; should be set again at the end of CC
		{
			foreach (var item in iRhs.mCollection)
			{
				// Items are added straight to the list rather than through Add, so cloning neither
				// calls SetPhysicalParent nor registers links, and fires no OnChanged per item.
				mCollection.Add(item.Clone(this));
			}
		}
		SetRootElement(iParent.GetRootElement()); // not really necessary because the elements already have their root set
	}
	/// <summary>
	/// Copy the object (deep copy)
	/// </summary>
	public VByteStreamCollection Clone(VOdxElement iParent)
	{
		return new VByteStreamCollection(this, iParent);
	}

	// No acccessor, no mutator


	/// <summary>
	/// Get the number of elements
	/// </summary>
	public int Count()
	{
		return (int)(mCollection.Count);
	}

	/// <summary>
	/// Add an element
	/// </summary>
	public void Add(VByteStream iElementToAdd)
	{
		// Appending is an Insert at Count, so the parent, registry and change rules of Insert also
		// apply to Add.
		Insert((Count()), iElementToAdd);
	}

	/// <summary>
	/// Remove an element
	/// </summary>
	public bool Remove(VByteStream iElementToRemove)
	{
		// A null argument leaves the list untouched and fires no change event.
		if (iElementToRemove != /*sic because '==' not defined on object */null)
		{
			if (this.IsInEditMode)
			{
				// Registry entries are dropped before the list removal, and even when the element
				// is not in this list, which then returns false.
				iElementToRemove.Accept(new IdRefMapRemover(GetRootElement()));
			}
			var tRetVal = mCollection.Remove(iElementToRemove);
			// OnChanged fires whether or not the element was actually found.
			OnChanged();
			return tRetVal;
		}
		return false;
	}

	/// <summary>
	/// Clear the collection
	/// </summary>
	public void Clear()
	{
		if (this.IsInEditMode)
		{
			// Visiting the whole collection removes the entries of every child in one pass before
			// the list is emptied.
			Accept(new IdRefMapRemover(GetRootElement()));
		}
		mCollection.Clear();
		OnChanged();
	}

	/// <summary>
	/// Return the Enumerator
	/// </summary>
	public new IEnumerator<VByteStream> GetEnumerator()
	{
		return (IEnumerator<VByteStream>)(mCollection.GetEnumerator());
	}

	/// <summary>
	/// Get an element from the default list
	/// </summary>
	public VByteStream this[int iValue]
	{
		get
		{
			return (VByteStream)(mCollection[iValue]);
		}
		set
		{
			// The setter writes the list directly: the new item gets no parent, no registry entry
			// and no change event, and the replaced one stays registered.
			mCollection[iValue] = value;
		}
	}

	/// <summary>
	/// Get the first element that matches iPredicate
	/// </summary>
	public VByteStream Find(Predicate<VByteStream> iPredicate)
	{
		return (VByteStream)(mCollection.Find(iPredicate));
	}
	/// <summary>
	/// Get all elements that match iPredicate
	/// </summary>
	public List<VByteStream> FindAll(Predicate<VByteStream> iPredicate)
	{
		return mCollection.FindAll(iPredicate);
	}

	/// <summary>
	/// Check if the collection contains an element
	/// </summary>
	public bool Contains(VByteStream item)
	{
		return mCollection.Contains(item);
	}

	/// <summary>
	/// Get the index of the first element that matches predicate
	/// </summary>
	public int FindIndex(Predicate<VByteStream> predicate)
	{
		return mCollection.FindIndex(predicate);
	}
	/// <summary>
	/// Get the index of the first element from startIndex on that matches predicate
	/// </summary>
	public int FindIndex(int startIndex, Predicate<VByteStream> predicate)
	{
		return mCollection.FindIndex(startIndex, predicate);
	}
	/// <summary>
	/// Get the index of the first element within the given range that matches predicate
	/// </summary>
	public int FindIndex(int startIndex, int count, Predicate<VByteStream> predicate)
	{
		return mCollection.FindIndex(startIndex, count, predicate);
	}

	/// <summary>
	/// Perform an action on each element
	/// </summary>
	public void ForEach(Action<VByteStream> item)
	{
		mCollection.ForEach(item);
	}

	/// <summary>
	/// Get the index of an element
	/// </summary>
	public int IndexOf(VByteStream item)
	{
		return mCollection.IndexOf(item);
	}
	/// <summary>
	/// Get the index of an element, searching from index on
	/// </summary>
	public int IndexOf(VByteStream item, int index)
	{
		return mCollection.IndexOf(item, index);
	}
	/// <summary>
	/// Get the index of an element within the given range
	/// </summary>
	public int IndexOf(VByteStream item, int index, int count)
	{
		return mCollection.IndexOf(item, index, count);
	}

	/// <summary>
	/// Insert an element at the given position
	/// </summary>
	public void Insert(int index, VByteStream item)
	{
		// The parent is set before registration and before the item is visible in the list.
		item.SetPhysicalParent(this);
		if (this.IsInEditMode)
		{
			InvokeIdRefMapAdderAndLinkResolver(item);
		}
		mCollection.Insert(index, item);
		OnChanged();
	}

	/// <summary>
	/// Remove the element at the given position
	/// </summary>
	public void RemoveAt(int index)
	{
		// Throws ArgumentOutOfRangeException for a bad index, otherwise follows Remove.
		Remove(mCollection[index]);
	}

	//Copy this collection to an odxelementcollection
	/// <summary>
	/// Get the collection as an VOdxElementCollection
	/// </summary>
	public VOdxElementCollection GetAsOdxElementCollection()
	{
		VOdxElementCollection tRetVal = new VOdxElementCollection();
		foreach (var tElem in mCollection)
		{
			tRetVal.Add(tElem);
		}
		return tRetVal;
	}

	//XPATH stuff
	/// <summary>
	/// Implement Xpath functionality GetXPath
	/// </summary>
	public override string GetXPath(VXPathType type)
	{
		string tRetVal = "";
		string unnecssaryIndex = "";
		// The index filled in by the parent is not used here, because the path ends at this
		// collection.
		tRetVal =  tRetVal + GetPhysicalParent().GetInternalXPath(this, ref unnecssaryIndex, type);
		return tRetVal = tRetVal +  "/" + "BYTE-STREAMS";
	}

	/// <summary>
	/// Implement Xpath functionality GetInternalXPath
	/// </summary>
	public override string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type) // puts out the BYTE-STREAMS part of a XPath string and asks functionReturnsTrueIfElementIsChild's parent to put out the rest of the XPath
	{
		//find out the index (which only works if the element is a VQualified Odx object, otherwise its found by its position)
		string tRetVal = "";
		//XPath from parent, this element doesn't have to be put out
		tRetVal =  tRetVal + GetPhysicalParent().GetInternalXPath(this, ref index, type); // add index of this element
		
		VQualified tQualified = callerElement as VQualified;
		// Qualified children are addressed by short name only for SHORTNAME_XPATH; everything else
		// falls back to a position.
		if (tQualified != null && type == VXPathType.ShortName)
		{
			index = "SHORT-NAME='" + tQualified.GetShortName() + "'";
		}
		else
		{
			// Example: a caller that is the third element with its XML tag gets index "3".
			int tCounter = 1; // XPath identifiers from pos. start with 1 and not with 0
			foreach (VByteStream elem in mCollection)
			{
				VOdxElement obj = elem;
				if (obj.GetXmlTag() == callerElement.GetXmlTag()) // only count elements of the same type (content-wise)
				{
					if (obj == callerElement)
					{
						// If the caller is not in the list, the loop ends with a count one past
						// the number of matching elements.
						break;
					}
					tCounter++; // no way like skipping non-referencables
				}
			}
			index = tCounter.ToString();
		}

		return tRetVal = tRetVal +  "/" + GetNameForXPATH(callerElement); //append XPath with current elements' XML name
	}
	private string GetNameForXPATH(VOdxElement callerElement)
	{
		string tRetVal = VOdxTagEnumMapper.EnumToChar(callerElement.GetOdxTag());
		tRetVal += "S"; //"plural s" identifies this string as index-only-XPath (used by the COMPU-SCALE-navigation)
		return tRetVal;
	}

	//Visitor-Pattern
	/// <summary>
	/// Implement the visitor pattern
	/// </summary>
	public override void Accept(VOdxElementVisitor visitor)
	{
		
		visitor.VisitByteStreamCollection(this);
	}

	//Handlers
	/// <summary>
	/// Implement the ODX handler
	/// </summary>
	public override Boolean HandleTag(VOdxTagEnum iEnum, VOdxElement iElement)
	{
		// Elements of another type are refused before the tag is checked, so the parser can try
		// another handler.
		VByteStream tByteStream = iElement as VByteStream;
		if (tByteStream == null)
		{
			return false;
		}
		
		switch(iEnum)
		{
			case VOdxTagEnum.OT_ByteStream:
				{
					// Parsed children pass through Add, so they get their parent and, in edit
					// mode, registry entries.
					this.Add(tByteStream);
					break;
				}
			default:
				return false;
		}
		return true;
	}
	
	
	/// <summary>
	/// Copy the collection to an array starting at
	/// </summary>
	public void CopyTo(VByteStream[] array, int arrayIndex)
	{
		mCollection.CopyTo(array, arrayIndex);
	}
	
	int ICollection<VByteStream>.Count { get { return Count(); } }
	
	public Boolean IsReadOnly { get { return false; } }
	
	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		return (System.Collections.IEnumerator)(mCollection.GetEnumerator());
	}
	System.Collections.Generic.List<VByteStream> mCollection;

}

}
