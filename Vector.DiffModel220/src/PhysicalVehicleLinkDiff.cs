/*
 * Compares two VPhysicalVehicleLink elements and exposes their child diffs through typed
 * properties backed by the inherited mProperties dictionary: two collection diffs and three
 * string-valued primitive diffs. Each getter and setter uses a key equal to its property name.
 * Left and Right cast the shared mLeft and mRight fields, and the Accept overloads dispatch to
 * VisitPhysicalVehicleLink on either visitor kind.
 */
using System;

using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class PhysicalVehicleLinkDiff : QualifiedDiff, IDiffElement
    {
        public VehicleConnectorPinLinkCollectionDiff VehicleConnectorPinLinkCollection
        {
            get
            {
                // Because child starts as null, a missing dictionary and a missing key both end in
                // a null return; the as cast likewise turns a child of any other diff type into
                // null rather than an exception.
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("VehicleConnectorPinLinkCollection", out child);
                }

                return child as VehicleConnectorPinLinkCollectionDiff;
            }
            set
            {
                mProperties["VehicleConnectorPinLinkCollection"] = value;
            }
        }
        public LinkComparamRefCollectionDiff LinkComparamRefCollection
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("LinkComparamRefCollection", out child);
                }

                return child as LinkComparamRefCollectionDiff;
            }
            set
            {
                mProperties["LinkComparamRefCollection"] = value;
            }
        }
        public PrimitiveTypeDiff<System.String> Id
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Id", out child);
                }

                return child as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }
        public PrimitiveTypeDiff<System.String> Oid
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out child);
                }

                return child as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }
        public PrimitiveTypeDiff<System.String> Type
        {
            get
            {
                IDiffElement child = null;

                if(mProperties != null)
                {
                    mProperties.TryGetValue("Type", out child);
                }

                // Type is a PrimitiveTypeDiff<string>, like Id and Oid, so a child stored under
                // "Type" with another generic argument reads back as null.
                return child as PrimitiveTypeDiff<System.String>;
            }
            set
            {
                mProperties["Type"] = value;
            }
        }
        public new VPhysicalVehicleLink Left
        {
            // Returns null when mLeft is not a VPhysicalVehicleLink; assigning here stores into
            // the same base field that the base class reads.
            get{return mLeft as VPhysicalVehicleLink;}
            set{mLeft = value;}
        }
        public new VPhysicalVehicleLink Right
        {
            get{return mRight as VPhysicalVehicleLink;}
            set{mRight = value;}
        }
        public PhysicalVehicleLinkDiff(VPhysicalVehicleLink left, VPhysicalVehicleLink right, DiffResult result) : base(left, right, result)
        {
        }
        /// <summary>
        /// Chains to the three-argument constructor with DiffResult.Unknown, so the base holds both
        /// sides and that result.
        /// </summary>
        public PhysicalVehicleLinkDiff(VPhysicalVehicleLink left, VPhysicalVehicleLink right) :
            this(left, right, DiffResult.Unknown)
        {
        }	
        private PhysicalVehicleLinkDiff() :
            this(null, null, DiffResult.Unknown)
        {
        }
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitPhysicalVehicleLink(this);
        }
        public override void Accept(VOdxElementVisitor visitor)
        {
            // For Result Added the visitor gets Right; for every other value it gets Left, which
            // for a diff built with a null left side passes null to VisitPhysicalVehicleLink.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitPhysicalVehicleLink(this.Right);
            }
            else
            {
                visitor.VisitPhysicalVehicleLink(this.Left);
            }
        }
    }
}
