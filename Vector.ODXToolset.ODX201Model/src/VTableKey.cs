/*
 * Models a table key parameter that can be referenced by id. It keeps a collection of incoming ODX
 * links and delegates Register, DeRegister and id changes to VReferencableImplemenation. It holds
 * one choice that is either a table reference or a table row reference, filled from the TableRef
 * or TableRowRef child tag during parsing.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
	[Serializable]
	public class VTableKey : VPositionableParam, IReferencable
	{
		public VTableKey(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum) : base(iOdxElement)
		{
			this.SetOdxTag(iOdxTagEnum);
			this.SetRootElement(iOdxElement.GetRootElement());
			this.mReferences = new VOdxlinkCollection(this);
		}

		public VTableKey(VTableKey iRhs, VOdxElement iParent) : base(iRhs, iParent)
		{
			this.mId = iRhs.GetId();
			// The copy starts with no registered references; only its id and a cloned reference
			// choice carry over.
			this.mReferences = new VOdxlinkCollection(this);
			if (iRhs.HasTableRefTableRowRefChoice())
			{
				// The choice clones itself through its interface, so the concrete link type is
				// kept and this key becomes its owner.
				ITableRefTableRowRefChoice pTableRefTableRowRefChoice = iRhs.GetTableRefTableRowRefChoice().CloneTableRefTableRowRefChoice(this);
				this.mpTableRefTableRowRefChoice = pTableRefTableRowRefChoice;
			}
		}

		public VTableKey Clone(VOdxElement iParent)
		{
			return new VTableKey(this, iParent);
		}

		public override VParam CloneParam(VOdxElement iParent)
		{
			return this.Clone(iParent);
		}

		public VOdxlinkCollection References()
		{
			return this.mReferences;
		}

		public ITableRefTableRowRefChoice GetTableRefTableRowRefChoice()
		{
			return this.mpTableRefTableRowRefChoice;
		}

		public void SetTableRefTableRowRefChoice(ITableRefTableRowRefChoice iTableRefTableRowRefChoice)
		{
			this.mpTableRefTableRowRefChoice = iTableRefTableRowRefChoice;
			this.OnChanged();
		}

		public bool HasTableRefTableRowRefChoice()
		{
			return this.mpTableRefTableRowRefChoice != null;
		}

		public string GetId()
		{
			return this.mId;
		}

		public void SetId(string iId)
		{
			string oldvalue = this.mId;
			this.mId = iId;
			this.OnChanged();
			// This is called after the new id is stored and OnChanged has fired, and the old id is
			// passed along.
			VReferencableImplemenation.IdHasChanged(this, oldvalue);
		}

		public override void Accept(VParamVisitor visitor)
		{
			visitor.VisitTableKey(this);
		}

		public override void Accept(VOdxElementVisitor visitor)
		{
			visitor.VisitTableKey(this);
		}

		public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			if (base.HandleTag(iTagEnum, iElement))
			{
				return true;
			}
			VOdxTagEnum odxTagEnum = iTagEnum;
			if (odxTagEnum != VOdxTagEnum.OT_TableRef && odxTagEnum != VOdxTagEnum.OT_TableRowRef)
			{
				return false;
			}
			else
			{
				// Either tag is accepted only when the element implements the choice interface,
				// and a later tag replaces an earlier one.
				ITableRefTableRowRefChoice iTableRefTableRowRefChoice = iElement as ITableRefTableRowRefChoice;
				if (iTableRefTableRowRefChoice == null)
				{
					return false;
				}
				this.SetTableRefTableRowRefChoice(iTableRefTableRowRefChoice);
			}
			return true;
		}

		public VOdxElement GetOdxElement()
		{
			return this;
		}

		public void Register(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.Register(this, iOdxlinkToRegister);
		}

		public void DeRegister(VOdxlink iOdxlinkToRegister)
		{
			VReferencableImplemenation.DeRegister(this, iOdxlinkToRegister);
		}

		protected VOdxlinkCollection mReferences;

		protected ITableRefTableRowRefChoice mpTableRefTableRowRefChoice;

		protected string mId;
	}
}
