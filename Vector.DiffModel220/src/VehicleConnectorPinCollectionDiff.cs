/*
 * Records how two vehicle connector pin collections, a left and a right one, compare, as a diff
 * node holding a list of child diffs. The constructor sizes that list from the larger side and
 * stores it in the inherited mProperties dictionary under the key "VehicleConnectorPinCollection".
 * The VehicleConnectorPin property reads and replaces the list under that same key. Two Accept
 * overloads hand either this node or one compared side to a visitor.
 */
namespace Vector.DiffModel220 {
    using Vector.ODXToolset.ODX220Model;
    
    
    public class VehicleConnectorPinCollectionDiff : OdxElementDiff, IDiffElement {
        
        public DiffList<OdxElementDiff> VehicleConnectorPin {
            get {
                IDiffElement internalValue = null;
                if ((mProperties != null)) {
                    // Yields null when mProperties is null, the key is missing, or the stored
                    // value is not a DiffList<OdxElementDiff>. The key carries a Collection suffix
                    // and must match the one the constructor uses.
                    mProperties.TryGetValue("VehicleConnectorPinCollection", out internalValue);
                }
                return (internalValue as DiffList<OdxElementDiff>);
            }
            set {
                this.mProperties["VehicleConnectorPinCollection"] = value;
            }
        }
        
        public new Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection Left {
            get {
                // The as cast gives null rather than throwing when mLeft holds another type.
                return (this.mLeft as Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection);
            }
            set {
                this.mLeft = value;
            }
        }
        
        public new Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection Right {
            get {
                return (this.mRight as Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection);
            }
            set {
                this.mRight = value;
            }
        }
        
        public VehicleConnectorPinCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection left, Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection right, DiffResult result) : 
                base(left, right, result) {
            int internalDiffSize = 0;
            if ((left != null)) {
                if ((right != null)) {
                    // With both sides present the larger count wins, e.g. 3 left pins and 5 right
                    // pins give 5; with both null the size stays 0.
                    internalDiffSize = System.Math.Max(left.Count(), right.Count());
                }
                else {
                    internalDiffSize = left.Count();
                }
            }
            else {
                if ((right != null)) {
                    internalDiffSize = right.Count();
                }
            }
            mProperties["VehicleConnectorPinCollection"] = new DiffList<OdxElementDiff>(internalDiffSize);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitVehicleConnectorPinCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor) {
            // Added diffs are visited through Right; every other result, Unknown included, goes
            // through Left.
            if ((this.Result == DiffResult.Added)) {
                visitor.VisitVehicleConnectorPinCollection(this.Right);
            }
            else {
                visitor.VisitVehicleConnectorPinCollection(this.Left);
            }
        }
        
        public VehicleConnectorPinCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection left, Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection right) : 
                this(left, right, DiffResult.Unknown) {
        }
        
        private VehicleConnectorPinCollectionDiff() : 
                this(default(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection), default(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinCollection), DiffResult.Unknown) {
        }
    }
}
