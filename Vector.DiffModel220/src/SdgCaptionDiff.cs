/*
 * Compares one SDG caption on top of the QualifiedDiff base. The Id and Oid differences go into
 * the inherited mProperties map, and the VSdgCaption pair goes into mLeft and mRight. It is the
 * inline branch of the caption-or-link choice: its caption queries yield true and itself, while
 * its ref queries yield false and null.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	/// <summary>
	/// Diff for ODX element SdgCaption, which is a caption for an SDG
	/// </summary>
	public class SdgCaptionDiff : QualifiedDiff, ISdgCaptionLinkSdgCaptionChoiceDiff, IDiffElement
	{
		/// <summary>
		/// Null when no map exists, the key is missing, or the entry is not a
		/// PrimitiveTypeDiff&lt;string&gt;; setting replaces any existing entry.
		/// </summary>
		public PrimitiveTypeDiff<string> Id { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Id", out lDiff); } return lDiff as PrimitiveTypeDiff<string>; }
																  set { mProperties["Id"] = value; } }

		public PrimitiveTypeDiff<string> Oid { get { IDiffElement lDiff = null; if (mProperties != null) { mProperties.TryGetValue("Oid", out lDiff); } return lDiff as PrimitiveTypeDiff<string>; }
																  set { mProperties["Oid"] = value; } }

		public VSdgCaption Left
		{
			get { return mLeft as VSdgCaption; }
			set { mLeft = value; }
		}

		public VSdgCaption Right
		{
			get { return mRight as VSdgCaption; }
			set { mRight = value; }
		}

		public SdgCaptionDiff(VSdgCaption left, VSdgCaption right, DiffResult result) : base(left, right, result) { }
		public SdgCaptionDiff(VSdgCaption left, VSdgCaption right) : this(left, right, DiffResult.Unknown) { }

		private SdgCaptionDiff() : this(null, null, DiffResult.Unknown) { }

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitSdgCaption(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			// Added means the caption is taken from the right side, so Right is visited; any other
			// result visits Left.
			if (Result == DiffResult.Added) { visitor.VisitSdgCaption(Right); }
			else { visitor.VisitSdgCaption(Left); }
		}
		
		public bool IsSdgCaptionRef()
		{
			return false;
		}

		public SdgCaptionLinkDiff GetAsSdgCaptionRef()
		{
			return null;
		}

		public bool IsSdgCaption()
		{
			return true;
		}

		public SdgCaptionDiff GetAsSdgCaption()
		{
			return this;
		}
	}
}
