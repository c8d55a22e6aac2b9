/*
 * Pairs two VPhysicalVehicleLinkLink elements and keeps two child diffs in the inherited
 * mProperties dictionary: an ILinkDiff under "Link" and a PhysicalVehicleLinkDiff under
 * "PhysicalVehicleLink". It derives from OdxElementDiff and exposes no Id or Oid entries.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PhysicalVehicleLinkLinkDiff : OdxElementDiff, IDiffElement
    {
        public ILinkDiff Link
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Link", out child);
                }

                // Casting to the ILinkDiff interface accepts any stored child whose class
                // implements it and yields null for everything else.
                return child as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }
        public PhysicalVehicleLinkDiff PhysicalVehicleLink
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("PhysicalVehicleLink", out child);
                }

                // The getter casts to the concrete PhysicalVehicleLinkDiff class, so the returned
                // child can itself be walked through that class's properties.
                return child as PhysicalVehicleLinkDiff;
            }
            set
            {
                mProperties["PhysicalVehicleLink"] = value;
            }
        }
        public new VPhysicalVehicleLinkLink Left
        {
            get{return mLeft as VPhysicalVehicleLinkLink;}
            set{mLeft = value;}
        }
        public new VPhysicalVehicleLinkLink Right
        {
            get{return mRight as VPhysicalVehicleLinkLink;}
            set{mRight = value;}
        }
        public PhysicalVehicleLinkLinkDiff(VPhysicalVehicleLinkLink left, VPhysicalVehicleLinkLink right, DiffResult result) : base(left, right, result)
        {
        }
        public PhysicalVehicleLinkLinkDiff(VPhysicalVehicleLinkLink left, VPhysicalVehicleLinkLink right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        /// <summary>
        /// Private, so only code in this class, or reflection, can build an instance this way, with
        /// both sides null and an Unknown result.
        /// </summary>
        private PhysicalVehicleLinkLinkDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalVehicleLinkLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits the right element; all other results visit the left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPhysicalVehicleLinkLink(this.Right);
            }
            else
            {
                visitor.VisitPhysicalVehicleLinkLink(this.Left);
            }
        }
    }
}
