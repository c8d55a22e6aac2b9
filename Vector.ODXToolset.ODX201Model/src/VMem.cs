/*
 * Memory area element that owns three child collections: data blocks, flash data and sessions. The
 * normal constructor creates each collection empty with this element as parent. The copy
 * constructor builds each one from the source's collection, again with this element as parent. The
 * accessors return the owned collection objects, so callers add and remove items through them.
 * HandleTag returns false for every tag.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
	// Represents a Memory Area
	[Serializable]
	public class VMem : VOdxElement
	{
		protected VDatablockCollection mDatablockCollection;
		protected VFlashdataCollection mFlashdataCollection;
		protected VSessionCollection mSessionCollection;

		public VMem(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
		{
			SetOdxTag(iOdxTagEnum);
			SetRootElement(iOdxElement. GetRootElement());
			// Every collection exists from construction onward, so the accessors return non-null
			// objects on instances built by either constructor.
			mDatablockCollection = new VDatablockCollection(this);
			mFlashdataCollection = new VFlashdataCollection(this);
			mSessionCollection = new VSessionCollection(this);
		}

		public VMem(VMem iRhs, VOdxElement iParent)
			: base(iRhs, iParent)
		{
			mSessionCollection = new VSessionCollection(iRhs.SessionCollection(), this);
			mDatablockCollection = new VDatablockCollection(iRhs.DatablockCollection(), this);
			mFlashdataCollection = new VFlashdataCollection(iRhs.FlashdataCollection(), this);

		}
		public VMem Clone(VOdxElement iParent)
		{
			return new VMem(this, iParent);
		}

		public VDatablockCollection DatablockCollection()
		{
			return mDatablockCollection;
		}
		public VFlashdataCollection FlashdataCollection()
		{
			return mFlashdataCollection;
		}
		public VSessionCollection SessionCollection()
		{
			return mSessionCollection;
		}
		// elements' accept methods.
		//
		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitMem(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			return false;
		}
	}
}
