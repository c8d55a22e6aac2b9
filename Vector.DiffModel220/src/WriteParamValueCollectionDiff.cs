/*
 * Holds the diff between two write-param-value collections, keeping left and right in base-class
 * fields and the per-element child diffs in a DiffList stored under one key of the shared property
 * map. The constructors size that list from the larger input, and the two Accept overloads either
 * pass this diff to a diff-model visitor or pass one side to an element visitor.
 */
using System;
using System.Linq;

using Vector.ODXToolset.ODX220Model;





	namespace Vector.DiffModel220
{
	#region WriteParamValueCollectionDiff class

	public class WriteParamValueCollectionDiff : OdxElementDiff, IDiffElement
	{

		/// <summary>
		/// The getter returns null when the map is missing, the key is absent or the stored value
		/// is not a DiffList of that type.
		/// </summary>
		public DiffList<OdxElementDiff> WriteParamValue
		{
			get 
			{
				IDiffElement elem = null;
				if( mProperties != null)
				{
					mProperties.TryGetValue("WriteParamValueCollection", out elem);
				}
				return elem as DiffList<OdxElementDiff>;  
			}
			set 
			{
				mProperties["WriteParamValueCollection"] = value;
			}
		}

		public VWriteParamValueCollection Left 
		{
			get { return mLeft as VWriteParamValueCollection; }
			set { mLeft = value; }
		}

		public VWriteParamValueCollection Right 
		{ 
			get { return mRight as VWriteParamValueCollection; }
			set { mRight = value; }
		}

		public WriteParamValueCollectionDiff(
			VWriteParamValueCollection left, 
			VWriteParamValueCollection right , 
			DiffResult result)
			: base(left, right, result)
		{
			Int32 numElements = 0;
			if (left != null)
			{
				if (right != null)
				{
					// Capacity example: 3 left items and 5 right items give 5; a null side is left
					// out of the count, and two null sides give 0.
					numElements = Math.Max(left.Count(), right.Count());
				}
				else
				{
					numElements = left.Count();
				}
			}
			else if (right != null)
			{
				numElements = right.Count();
			}


			mProperties["WriteParamValueCollection"] = new DiffList<OdxElementDiff>(numElements);


		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitWriteParamValueCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only an Added result visits the right collection; every other result, including
			// Deleted and Unknown, visits the left one.
			if (Result == DiffResult.Added)
			{
				visitor.VisitWriteParamValueCollection(Right);
			}
			else
			{
				visitor.VisitWriteParamValueCollection(Left);
			}
		}

		public WriteParamValueCollectionDiff(
			VWriteParamValueCollection left, 
			VWriteParamValueCollection right )
			: this(left, right, DiffResult.Unknown)
		{
		}



		WriteParamValueCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

	}
	#endregion
}
