/*
 * Holds the diff between a left and a right vehicle info spec collection, with per-item diffs
 * gathered in a DiffList. The constructor creates that list, sized from the two collections, and
 * places it in the inherited mProperties dictionary under "VehicleInfoSpecCollection". The
 * VehicleInfoSpec property uses that same key. Left and Right give typed access to the compared
 * collections, and Accept routes to a diff-model or model visitor.
 */
namespace Vector.DiffModel220 {
    using Vector.ODXToolset.ODX220Model;
    
    
    public class VehicleInfoSpecCollectionDiff : OdxElementDiff, IDiffElement {
        
        public DiffList<OdxElementDiff> VehicleInfoSpec {
            get {
                IDiffElement internalValue = null;
                if ((mProperties != null)) {
                    mProperties.TryGetValue("VehicleInfoSpecCollection", out internalValue);
                }
                return (internalValue as DiffList<OdxElementDiff>);
            }
            set {
                this.mProperties["VehicleInfoSpecCollection"] = value;
            }
        }
        
        /// <summary>
        /// Hides the base Left; mLeft is cast with as, so a value of another type reads back as
        /// null.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection Left {
            get {
                return (this.mLeft as Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection);
            }
            set {
                this.mLeft = value;
            }
        }
        
        public new Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection Right {
            get {
                return (this.mRight as Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection);
            }
            set {
                this.mRight = value;
            }
        }
        
        public VehicleInfoSpecCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection left, Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection right, DiffResult result) : 
                base(left, right, result) {
            // Stays 0 when both sides are null, so the list is then created with size 0, as in the
            // private constructor.
            int internalDiffSize = 0;
            if ((left != null)) {
                if ((right != null)) {
                    internalDiffSize = System.Math.Max(left.Count(), right.Count());
                }
                else {
                    // With only the left side present, e.g. 6 specs, the size is 6.
                    internalDiffSize = left.Count();
                }
            }
            else {
                if ((right != null)) {
                    internalDiffSize = right.Count();
                }
            }
            mProperties["VehicleInfoSpecCollection"] = new DiffList<OdxElementDiff>(internalDiffSize);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor) {
            visitor.VisitVehicleInfoSpecCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor) {
            // Added means the Right collection is visited; for every other result the Left one is.
            if ((this.Result == DiffResult.Added)) {
                visitor.VisitVehicleInfoSpecCollection(this.Right);
            }
            else {
                visitor.VisitVehicleInfoSpecCollection(this.Left);
            }
        }
        
        /// <summary>
        /// Two-argument form; the result defaults to Unknown.
        /// </summary>
        public VehicleInfoSpecCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection left, Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection right) : 
                this(left, right, DiffResult.Unknown) {
        }
        
        private VehicleInfoSpecCollectionDiff() : 
                this(default(Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection), default(Vector.ODXToolset.ODX220Model.VVehicleInfoSpecCollection), DiffResult.Unknown) {
        }
    }
}
