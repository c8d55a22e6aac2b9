/*
 * Records how two element-id values differ, keeping per-property diffs for short name, long name
 * and description in the inherited property map, and routes visitors either to the diff or to one
 * side's element.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class ElementIdDiff : OdxElementDiff, IDiffElement
	{
		/// <summary>
		/// Getter and setter use the same key text "ShortName"; if the key changed on one side
		/// only, the getter would return null for values the setter stored.
		/// </summary>
		public PrimitiveTypeDiff<String> ShortName { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("ShortName", out element); } return element as PrimitiveTypeDiff<String>; } set { mProperties["ShortName"]=value; } }
		public TextDiff LongName { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("LongName", out element); } return element as TextDiff; } set { mProperties["LongName"]=value; } }
		public DescriptionDiff Desc { get { IDiffElement element=null; if (mProperties!=null) { mProperties.TryGetValue("Desc", out element); } return element as DescriptionDiff; } set { mProperties["Desc"]=value; } }


		public VElementId Left { get { return mLeft as VElementId; } set { mLeft=value; } }
		public VElementId Right { get { return mRight as VElementId; } set { mRight=value; } }
        public ElementIdDiff(VElementId left, VElementId right, DiffResult result)
			: base(left, right, result)
		{
		}
		public ElementIdDiff(VElementId left, VElementId right)
			: this(left, right, DiffResult.Unknown)
		{
		}

		private ElementIdDiff()
			: this(null, null, DiffResult.Unknown)
		{
		}


		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitElementId(this);
		}
		public override void Accept(VOdxElementVisitor visitor)
		{
			// Only an Added result sends the Right element; every other result, including Unknown,
			// sends Left.
			if (Result==DiffResult.Added)
			{
				visitor.VisitElementId(Right);
			}
			else
			{
				visitor.VisitElementId(Left);
			}
		}
	}
}
