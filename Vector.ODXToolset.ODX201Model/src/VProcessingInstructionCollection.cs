/*
 * Keeps processing instructions in insertion order with names meant to be unique: Add drops an
 * instruction whose name is already present, and Find returns the first entry with a given name.
 * The class is outside the ODX element tree, so changes raise no notifications and need no parent
 * or ID bookkeeping.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
	[Serializable()]
	public class VProcessingInstructionCollection : IList<VProcessingInstruction>
	{
		public VProcessingInstructionCollection()
		{
			mCollection = new List<VProcessingInstruction>();
		}
		// ---start of custom methods 
		public void Add(VProcessingInstruction iPrToAdd)
		{
			// Names are compared with string equality, so a null name matches an existing null
			// name; a null argument throws when GetName is called.
			if (Find(iPrToAdd.GetName()) == null)
				mCollection.Add(iPrToAdd);
		}
		/// <summary>
		/// Returns an enumerator that iterates through the collection.
		/// </summary>
		/// <returns>A VProcessingInstruction that can be used to iterate through the collection.</returns>
		public IEnumerator<VProcessingInstruction> GetEnumerator()
		{
			return mCollection.GetEnumerator();
		}
		public VProcessingInstruction this[int iValue]
		{
			get { return mCollection[iValue]; }
			set { mCollection[iValue] = value; }
		}
		public VProcessingInstruction Find(string iName)
		{
			// Linear scan; the first match wins.
			foreach (VProcessingInstruction lPr in mCollection)
			{
				if (lPr.GetName() == iName)
					return lPr;
			}
			return null;
		}
		public List<VProcessingInstruction> Collection()
		{
			// Returns the internal list itself, so changes made through it affect this collection
			// and skip Add's name check.
			return mCollection;
		}
		// ---end of custom methods 
		// ---start of CollectionWrapper command handling 
		public bool Contains(VProcessingInstruction item) { return mCollection.Contains(item); }
		/// <summary>
		/// Unlike Add, Insert performs no name check.
		/// </summary>
		public void Insert(int index, VProcessingInstruction item) { mCollection.Insert(index, item); }
		public int IndexOf(VProcessingInstruction item) { return mCollection.IndexOf(item); }

		public int Count()
		{
			return mCollection.Count;
		}

		public bool Remove(VProcessingInstruction iElementToRemove)
		{
			return mCollection.Remove(iElementToRemove);
		}
		public void RemoveAt(int index)
		{
			// An index outside the range throws from the list indexer before Remove runs.
			VProcessingInstruction value = mCollection[index];
			Remove(value);
		}
		public void Clear()
		{
			mCollection.Clear();
		}
		// ---end of CollectionWrapper command handling 

		public void CopyTo(VProcessingInstruction[] array, int arrayIndex)
		{
			mCollection.CopyTo(array, arrayIndex);
		}

		#region ICollection<VProcessingInstruction> Members

		int ICollection<VProcessingInstruction>.Count
		{
			get { return this.Count(); }
		}

		#endregion

		#region ICollection<VProcessingInstruction> Members


		public bool IsReadOnly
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

		private List<VProcessingInstruction> mCollection;
	}
}
