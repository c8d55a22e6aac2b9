/*
 * Compares two encrypt-compress method elements, with sub-diffs for the base member string and the
 * method type enum, both held under string keys in the inherited property map. Left and Right are
 * typed views over the base fields mLeft and mRight, and the two Accept overloads dispatch to the
 * visitor method for this element kind.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class EncryptCompressMethodDiff : OdxElementDiff, IDiffElement
	{
		public PrimitiveTypeDiff<String> BaseMember { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("BaseMember", out element); } return element as PrimitiveTypeDiff<String>; } set { mProperties["BaseMember"]=value; } }
		public PrimitiveTypeDiff<VEncryptCompressMethod.VEncryptCompressMethodType> Type { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("Type", out element); } return element as PrimitiveTypeDiff<VEncryptCompressMethod.VEncryptCompressMethodType>; } set { mProperties["Type"]=value; } }


		/// <summary>
		/// The cast with as yields null instead of throwing when mLeft holds some other element
		/// type.
		/// </summary>
		public VEncryptCompressMethod Left { get { return mLeft as VEncryptCompressMethod; } set { mLeft=value; } }
		public VEncryptCompressMethod Right { get { return mRight as VEncryptCompressMethod; } set { mRight=value; } }
        public EncryptCompressMethodDiff(VEncryptCompressMethod left, VEncryptCompressMethod right, DiffResult result)
			: base(left, right, result)
		{
		}
		public EncryptCompressMethodDiff(VEncryptCompressMethod left, VEncryptCompressMethod right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		/// <summary>
		/// Chains to the three-argument constructor with both sides null and an Unknown result.
		/// </summary>
		private EncryptCompressMethodDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitEncryptCompressMethod(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			if (Result==DiffResult.Added)
			{
				visitor.VisitEncryptCompressMethod(Right);
			}
			else
			{
				visitor.VisitEncryptCompressMethod(Left);
			}
		}
	}
}
