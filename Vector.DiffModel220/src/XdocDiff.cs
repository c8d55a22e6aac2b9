/*
 * Records the differences between two VXdoc elements. It keeps the diffs of their number, state,
 * date, publisher, url and position in the inherited mProperties dictionary under each property's
 * name. Getters return null for a missing dictionary, a missing key or a differently typed entry,
 * and setters overwrite by key. Accept sends a diff visitor to this object and sends an element
 * visitor to the right or left VXdoc depending on the result.
 */
using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
	[Serializable]
	/// <summary>
	/// XdocDiff
	/// </summary>
	public class XdocDiff : QualifiedDiff
	{
        public PrimitiveTypeDiff<string> Number
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Number", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["Number"] = value; }
        }

        public PrimitiveTypeDiff<string> State
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("State", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["State"] = value; }
        }

        public PrimitiveTypeDiff<DateTime> Date
        {
            get
            {
                // Date is the only property typed PrimitiveTypeDiff<DateTime>; an entry stored
                // under Date as a string diff would fail the as cast and read back as null.
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Date", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<DateTime>;
            }
            set { this.mProperties["Date"] = value; }
        }

        public PrimitiveTypeDiff<string> Publisher
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Publisher", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["Publisher"] = value; }
        }

        public PrimitiveTypeDiff<string> Url
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Url", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["Url"] = value; }
        }

        public PrimitiveTypeDiff<string> Position
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Position", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["Position"] = value; }
        }

		public new VXdoc Left
		{
			get { return this.mLeft as VXdoc; }
			// Assigning stores the VXdoc in the shared mLeft field, so the typed getter afterwards
			// returns that same object.
			set { this.mLeft = value; }
		}

		public new VXdoc Right
		{
			get { return this.mRight as VXdoc; }
			set { this.mRight = value; }
		}

		public XdocDiff(VXdoc left, VXdoc right, DiffResult result)
			:base(left, right, result)
		{
		}

        public XdocDiff(VXdoc left, VXdoc right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// The private parameterless constructor yields a diff with both sides null and the result
		/// Unknown, so the element-visitor Accept then passes null to VisitXdoc.
		/// </summary>
		private XdocDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitXdoc(this);
		}

		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// An Added result is the only case that visits Right: for an Added diff the visitor
			// sees the right VXdoc, and for any other result it sees the left one.
			if (Result == DiffResult.Added)
			{
				visitor.VisitXdoc(Right);
			}
			else
			{
				visitor.VisitXdoc(Left);
			}
		}
	}
}
