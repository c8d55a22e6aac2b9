/*
 * Represents the comparison of a left and a right write-diag-comm connector. The sub-diffs for its
 * link, its write-parameter collection and its input-parameter link are kept in the inherited
 * mProperties dictionary, each under its property name. Typed getters read those entries back, and
 * the Accept overloads route a visitor either to this diff or to one of the two compared elements.
 */
using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
	[Serializable]
	/// <summary>
	/// WriteDiagCommConnectorDiff
	/// </summary>
	public class WriteDiagCommConnectorDiff : OdxElementDiff
	{
        public DiagCommLinkDiff DiagCommLink
        {
            get
            {
                // The getter yields null in three cases: the dictionary is absent, the key has not
                // been set, or the stored element is not a DiagCommLinkDiff, which the as cast
                // turns into null.
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("DiagCommLink", out linkObject);
                }

                return linkObject as DiagCommLinkDiff;
            }
            // Setting overwrites any entry under the same key, so the getter and the setter must
            // use the same literal name.
            set { this.mProperties["DiagCommLink"] = value; }
        }

        public WriteParamValueCollectionDiff WriteParamValueCollection
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("WriteParamValueCollection", out linkObject);
                }

                return linkObject as WriteParamValueCollectionDiff;
            }
            set { this.mProperties["WriteParamValueCollection"] = value; }
        }

        public InParamIfLinkDiff InParamIfLink
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("InParamIfLink", out linkObject);
                }

                return linkObject as InParamIfLinkDiff;
            }
            set { this.mProperties["InParamIfLink"] = value; }
        }

		public new VWriteDiagCommConnector Left
		{
			// Hides the base Left with a typed view of mLeft; a stored element of another type
			// reads as null.
			get { return this.mLeft as VWriteDiagCommConnector; }
			set { this.mLeft = value; }
		}

		public new VWriteDiagCommConnector Right
		{
			get { return this.mRight as VWriteDiagCommConnector; }
			set { this.mRight = value; }
		}

		public WriteDiagCommConnectorDiff(VWriteDiagCommConnector left, VWriteDiagCommConnector right, DiffResult result)
			:base(left, right, result)
		{
		}

        public WriteDiagCommConnectorDiff(VWriteDiagCommConnector left, VWriteDiagCommConnector right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private WriteDiagCommConnectorDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitWriteDiagCommConnector(this);
		}

		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// Only an Added result visits Right; every other result, including Unknown, visits
			// Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitWriteDiagCommConnector(Right);
			}
			else
			{
				visitor.VisitWriteDiagCommConnector(Left);
			}
		}
	}
}
