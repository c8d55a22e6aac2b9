/*
 * Describes the comparison of a left and a right vehicle connector pin link collection as a diff
 * node whose child diffs live in one DiffList. The constructor creates that list and keeps it in
 * the inherited mProperties dictionary under "VehicleConnectorPinLinkCollection". The
 * VehicleConnectorPinLink property reads and swaps the list under the same key. Visitors reach the
 * node through Accept, either as a diff or as the left or right model collection.
 */
namespace Vector.DiffModel220 {
    using Vector.ODXToolset.ODX220Model;
    
    
    public class VehicleConnectorPinLinkCollectionDiff : OdxElementDiff, IDiffElement {
        
        public DiffList<OdxElementDiff> VehicleConnectorPinLink {
            get {
                IDiffElement internalValue = null;
                // A null mProperties, an absent key or a value of another type all make the getter
                // return null instead of throwing.
                if ((mProperties != null)) {
                    mProperties.TryGetValue("VehicleConnectorPinLinkCollection", out internalValue);
                }
                return (internalValue as DiffList<OdxElementDiff>);
            }
            set {
                this.mProperties["VehicleConnectorPinLinkCollection"] = value;
            }
        }
        
        public new Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection Left {
            get {
                return (this.mLeft as Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection);
            }
            set {
                this.mLeft = value;
            }
        }
        
        public new Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection Right {
            get {
                return (this.mRight as Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection);
            }
            set {
                this.mRight = value;
            }
        }
        
        /// <summary>
        /// mProperties is indexed here without a null check, so the base constructor must already
        /// have created it.
        /// </summary>
        public VehicleConnectorPinLinkCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection left, Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection right, DiffResult result) : 
                base(left, right, result) {
            int internalDiffSize = 0;
            if ((left != null)) {
                if ((right != null)) {
                    // When both collections exist the list is sized to the larger count, e.g. left
                    // 2 and right 4 give 4; a single present side gives its own count.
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
            mProperties["VehicleConnectorPinLinkCollection"] = new DiffList<OdxElementDiff>(internalDiffSize);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitVehicleConnectorPinLinkCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor) {
            // Result Added picks Right; any other result picks Left.
            if ((this.Result == DiffResult.Added)) {
                visitor.VisitVehicleConnectorPinLinkCollection(this.Right);
            }
            else {
                visitor.VisitVehicleConnectorPinLinkCollection(this.Left);
            }
        }
        
        /// <summary>
        /// Leaves the result as Unknown.
        /// </summary>
        public VehicleConnectorPinLinkCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection left, Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection right) : 
                this(left, right, DiffResult.Unknown) {
        }
        
        private VehicleConnectorPinLinkCollectionDiff() : 
                this(default(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection), default(Vector.ODXToolset.ODX220Model.VVehicleConnectorPinLinkCollection), DiffResult.Unknown) {
        }
    }
}
