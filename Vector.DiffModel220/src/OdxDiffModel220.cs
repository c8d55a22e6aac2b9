using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
	/// <summary>
	/// The base implementation of the difference model. This is for example the diff object for a data object property
	/// </summary>
	public class OdxElementDiff : IDiffElement
	{
		protected VOdxElement mLeft;
		protected VOdxElement mRight;
		protected DiffResult mResult;
		protected Dictionary<string, IDiffElement> mProperties;
		private DiffHelpers.InheritanceDiff mInheritanceDiff;

		/// <summary>
		/// All child differences of this difference
		/// </summary>
		public Dictionary<string, IDiffElement> Properties { get { return mProperties; } set { mProperties = value; } }

		/// <summary>
		/// The pointer to the diffed object in the left document
		/// </summary>
		public VOdxElement Left { get { return mLeft; } set { mLeft = value; } }

		/// <summary>
		/// The pointer to the diffed object in the right document
		/// </summary>
		public VOdxElement Right { get { return mRight; } set { mRight = value; } }

		/// <summary>
		/// The result of the difference coloring like Changed or Unchanged
		/// Take care: For the root object of an added or deleted subtree the DiffResult is Added or Deleted.If it is contained in an Added or Deleted
		/// the children are automatically also shown as Added or Deleted but in fact the result of the difference in the objects
		/// might be another than the one of its parent. 	
		/// </summary>
		public DiffResult Result { get { return mResult; } set { mResult = value; } }

		/// <summary>
		/// Informs of a difference in the inheritance
		/// </summary>
		public DiffHelpers.InheritanceDiff InheritanceDiff { get { return mInheritanceDiff; } set { mInheritanceDiff = value; } }

		/// <summary>
		/// This method drops the children of an identical difference and cleans up the children of all others
		/// </summary>
		public void CleanUp()
		{
			if (Properties == null)
			{
				return;
			}
			// An identical difference keeps no children, so after CleanUp its Properties is null
			// and the typed property getters return null instead of throwing.
			if (Result == DiffResult.Identical)
			{
				Properties = null;
				return;
			}
			// Children are cleaned recursively so that every identical subtree below a
			// non-identical node also drops its properties; null entries in the dictionary are
			// skipped.
			foreach (var pair in Properties)
			{
				if (pair.Value != null)
				{
					pair.Value.CleanUp();
				}
			}
		}

		public DiffList<PrimitiveTypeDiff<string>> Comments
		{
			get {
				IDiffElement val = null;
				if (Properties != null)
				{
					// A missing key or an entry of another type both yield null, because
					// TryGetValue leaves val null and the as cast fails quietly.
					Properties.TryGetValue("Comments", out val);
				}
				return val as DiffList<PrimitiveTypeDiff<string>>;
			}
			set
			{
				// The setter writes into Properties without a null check, so assigning after
				// CleanUp has dropped the children throws a NullReferenceException.
				Properties["Comments"] = value;
			}
		}


		public ProcessingInstructionCollectionDiff ProcessingInstructionCollection
		{
			get {
				IDiffElement val = null;
				if (Properties != null)
				{
					Properties.TryGetValue("ProcessingInstructionCollection", out val);
				}
				return val as ProcessingInstructionCollectionDiff;
			}
			set
			{
				Properties["ProcessingInstructionCollection"] = value;
			}
		}

		public OdxElementDiff(VOdxElement left, VOdxElement right, DiffResult result)
		{
			Left = left;
			Right = right;
			Result = result;
			// Properties starts as an empty dictionary, so the typed setters work until CleanUp
			// sets it to null.
			Properties = new Dictionary<string, IDiffElement>();
		}

		public OdxElementDiff(VOdxElement left, VOdxElement right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private OdxElementDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
		public virtual void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitOdxElement(this);
		}

		/// <summary>
		/// The base type has nothing to visit; derived diffs override this to pass their compared
		/// element to the visitor.
		/// </summary>
		public virtual void Accept(VOdxElementVisitor visitor)
		{
		}
	}

	public class AdditionalAudienceCollectionDiff : OdxElementDiff, IDiffElement
	{

		public DiffList<OdxElementDiff> AdditionalAudience
		{
			get {
				IDiffElement val = null;
				if (Properties != null)
				{
					Properties.TryGetValue("AdditionalAudienceCollection", out val);
				}
				return val as DiffList<OdxElementDiff>;
			}
			set
			{
				Properties["AdditionalAudienceCollection"] = value;
			}
		}

		public new VAdditionalAudienceCollection Left { get { return mLeft as VAdditionalAudienceCollection; } set { mLeft = value; } }
		public new VAdditionalAudienceCollection Right { get { return mRight as VAdditionalAudienceCollection; } set { mRight = value; } }

		public AdditionalAudienceCollectionDiff(VAdditionalAudienceCollection left, VAdditionalAudienceCollection right, DiffResult result)
			: base(left, right, result)
		{
			// The list is sized for the longer side so that aligned items from both collections
			// fit; for example 3 left and 5 right items give a capacity of 5, and two null sides
			// give 0.
			int length = 0;
			if (left != null)
			{
				if (right != null)
				{
					length = Math.Max(left.Count(), right.Count());
				}
				else
				{
					length = left.Count();
				}
			}
			else if (right != null)
			{
				length = right.Count();
			}
			// The child list is created here so that the AdditionalAudience getter returns a list
			// from construction onwards.
			Properties["AdditionalAudienceCollection"] = new DiffList<OdxElementDiff>(length);
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitAdditionalAudienceCollection(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{

				// An added collection exists only in the right document, so the visitor is given
				// Right; every other result, including Deleted, visits Left.
				switch (Result)
				{
					case DiffResult.Added:
						visitor.VisitAdditionalAudienceCollection(Right);
						break;
					default:
						visitor.VisitAdditionalAudienceCollection(Left);
						break;
				}
		}

		public AdditionalAudienceCollectionDiff(VAdditionalAudienceCollection left, VAdditionalAudienceCollection right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private AdditionalAudienceCollectionDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}
	}
}
