/*
 * Models the diff of two text elements, with string diffs for the base member and for Ti kept
 * under keys of the same names. As in the sibling diff types, getters return null for absent
 * entries, and Left and Right cast the base sides to VText. The two Accept overloads choose
 * between visiting the diff and visiting one side.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TextDiff : OdxElementDiff, IDiffElement
	{
		public PrimitiveTypeDiff<string> BaseMember
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("BaseMember", out retVal);
				}
				// Null when the store is missing, the key is unset or the entry is not a string
				// diff.
				return retVal as PrimitiveTypeDiff<string>;
			}
			set
			{
				mProperties["BaseMember"] = value;
			}
		}
		
		public PrimitiveTypeDiff<string> Ti
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Ti", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
			}
			set
			{
				mProperties["Ti"] = value;
			}
		}
		
		public Vector.ODXToolset.ODX220Model.VText Left
		{
			get
			{
				return mLeft as Vector.ODXToolset.ODX220Model.VText;
			}
			
			set
			{
				mLeft = value;
			}
		}
			
		public Vector.ODXToolset.ODX220Model.VText Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VText;
			}
			
			set
			{
				mRight = value;
			}
		}
		
		public TextDiff(Vector.ODXToolset.ODX220Model.VText left, Vector.ODXToolset.ODX220Model.VText right, DiffResult result) : base(left, right, result)
		{
		}
		
		public TextDiff(Vector.ODXToolset.ODX220Model.VText left, Vector.ODXToolset.ODX220Model.VText right) : this(left, right, DiffResult.Unknown)
		{
		}
		
		private TextDiff() : this(null, null, DiffResult.Unknown)
		{
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitText(this);
		}
		
		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only an Added result routes to Right, and everything else visits Left.
			if (Result == DiffResult.Added)
			{
				visitor.VisitText(Right);
			}
			else
			{
				visitor.VisitText(Left);
			}
		}
	}
}
