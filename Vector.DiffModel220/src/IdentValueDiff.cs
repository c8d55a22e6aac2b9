/*
 * Holds the comparison of two ident-value ODX elements and its result. Unlike the link diffs, its
 * child diffs wrap primitive values: a string base member and the element's value-type
 * enumeration, each stored in the inherited property table under its property name. Visitors can
 * walk the diff itself or one of the compared elements, chosen by the result.
 */
using System;

using odx = Vector.ODXToolset.ODX220Model;
using dif = Vector.DiffModel220;

namespace Vector.DiffModel220
{
    public class IdentValueDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> BaseMember
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("BaseMember", out elem);
                }
                // An entry stored under this key with a different generic argument, such as an
                // enum-typed diff, fails this cast and yields null.
                return elem as PrimitiveTypeDiff<string>;
            }
            set
            {
                this.mProperties["BaseMember"] = value;
            }
        }

        public PrimitiveTypeDiff<odx.VIdentValue.VIdentValueType> Type
        {
            get
            {
                IDiffElement elem = null;
                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Type", out elem);
                }
                // The generic argument is the nested value-type enumeration of the ident-value
                // element, so only a diff built for that exact type is returned.
                return elem as PrimitiveTypeDiff<odx.VIdentValue.VIdentValueType>;
            }
            set
            {
                this.mProperties["Type"] = value;
            }
        }
        public odx.VIdentValue Left
        {
            get { return this.mLeft as odx.VIdentValue; }
            set { this.mLeft = value as odx.VIdentValue; }
        }

        public odx.VIdentValue Right
        {
            get { return this.mRight as odx.VIdentValue; }
            set { this.mRight = value as odx.VIdentValue; }
        }

        public IdentValueDiff(odx.VIdentValue left, odx.VIdentValue right, DiffResult result)
            : base(left, right, result)
        {

        }

        public IdentValueDiff(odx.VIdentValue left, odx.VIdentValue right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private IdentValueDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitIdentValue(this);
        }

        public override void Accept(odx.VOdxElementVisitor visitor)
        {
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitIdentValue(this.Right);
                return;
            }
            visitor.VisitIdentValue(this.Left);
        }

    }

}
