/*
 * Holds the diff of a single write-parameter value: the string diffs of its physical constant
 * value and its semantic, plus the diff of its input-parameter link. Each is kept in mProperties
 * under its property name. Typed getters read the entries back, Left and Right expose the two
 * compared VWriteParamValue elements, and the Accept overloads dispatch either to a diff visitor
 * or to one compared element.
 */
using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
	[Serializable]
	/// <summary>
	/// WriteParamValueDiff
	/// </summary>
	public class WriteParamValueDiff : OdxElementDiff
	{
        public PrimitiveTypeDiff<string> PhysConstantValue
        {
            get
            {
                // PhysConstantValue and Semantic share the PrimitiveTypeDiff<string> type, so only
                // the key name keeps them apart; swapping the keys would mix them with no cast
                // failure.
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("PhysConstantValue", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["PhysConstantValue"] = value; }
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

        public PrimitiveTypeDiff<string> Semantic
        {
            get
            {
                IDiffElement linkObject = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Semantic", out linkObject);
                }

                return linkObject as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["Semantic"] = value; }
        }

		public new VWriteParamValue Left
		{
			get { return this.mLeft as VWriteParamValue; }
			set { this.mLeft = value; }
		}

		public new VWriteParamValue Right
		{
			get { return this.mRight as VWriteParamValue; }
			set { this.mRight = value; }
		}

		public WriteParamValueDiff(VWriteParamValue left, VWriteParamValue right, DiffResult result)
			:base(left, right, result)
		{
		}

        /// <summary>
        /// Without an explicit result the diff starts as Unknown, which the element-visitor Accept
        /// treats like any non-Added case and sends to Left.
        /// </summary>
        public WriteParamValueDiff(VWriteParamValue left, VWriteParamValue right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private WriteParamValueDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}

		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitWriteParamValue(this);
		}

		public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
		{
			// For example, a diff built with DiffResult.Added calls VisitWriteParamValue with the
			// right element, while any other result passes the left one.
			if (Result == DiffResult.Added)
			{
				visitor.VisitWriteParamValue(Right);
			}
			else
			{
				visitor.VisitWriteParamValue(Left);
			}
		}
	}
}
