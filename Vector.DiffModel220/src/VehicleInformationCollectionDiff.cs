/*
 * Compares a left and a right vehicle information collection, storing the outcome as a diff node
 * with one DiffList of child diffs. The constructor sizes that list to the larger collection and
 * puts it into the inherited mProperties dictionary under "VehicleInformationCollection". The
 * VehicleInformation property reads and replaces the list under that key. Accept passes either
 * this diff or one compared collection to the matching visitor method.
 */
namespace Vector.DiffModel220 {
    using Vector.ODXToolset.ODX220Model;
    
    
    public class VehicleInformationCollectionDiff : OdxElementDiff, IDiffElement {
        
        public DiffList<OdxElementDiff> VehicleInformation {
            get {
                IDiffElement internalValue = null;
                // Guarding mProperties and using TryGetValue make the getter return null instead
                // of throwing when nothing is stored.
                if ((mProperties != null)) {
                    mProperties.TryGetValue("VehicleInformationCollection", out internalValue);
                }
                return (internalValue as DiffList<OdxElementDiff>);
            }
            set {
                this.mProperties["VehicleInformationCollection"] = value;
            }
        }
        
        public new Vector.ODXToolset.ODX220Model.VVehicleInformationCollection Left {
            get {
                return (this.mLeft as Vector.ODXToolset.ODX220Model.VVehicleInformationCollection);
            }
            set {
                this.mLeft = value;
            }
        }
        
        /// <summary>
        /// Typed view over mRight; the as cast returns null when mRight holds another type.
        /// </summary>
        public new Vector.ODXToolset.ODX220Model.VVehicleInformationCollection Right {
            get {
                return (this.mRight as Vector.ODXToolset.ODX220Model.VVehicleInformationCollection);
            }
            set {
                this.mRight = value;
            }
        }
        
        public VehicleInformationCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleInformationCollection left, Vector.ODXToolset.ODX220Model.VVehicleInformationCollection right, DiffResult result) : 
                base(left, right, result) {
            int internalDiffSize = 0;
            if ((left != null)) {
                if ((right != null)) {
                    internalDiffSize = System.Math.Max(left.Count(), right.Count());
                }
                else {
                    internalDiffSize = left.Count();
                }
            }
            else {
                if ((right != null)) {
                    // With only the right side present, e.g. 4 items, the size is 4; with both
                    // null it stays 0.
                    internalDiffSize = right.Count();
                }
            }
            mProperties["VehicleInformationCollection"] = new DiffList<OdxElementDiff>(internalDiffSize);
        }
        
        public override void Accept(OdxDiffModelVisitor visitor) {
            // Hands this diff node, not a model element, to the visitor.
            visitor.VisitVehicleInformationCollection(this);
        }
        
        public override void Accept(VOdxElementVisitor visitor) {
            // Added uses Right; all other results, including the Unknown set by the shorter
            // constructors, use Left.
            if ((this.Result == DiffResult.Added)) {
                visitor.VisitVehicleInformationCollection(this.Right);
            }
            else {
                visitor.VisitVehicleInformationCollection(this.Left);
            }
        }
        
        public VehicleInformationCollectionDiff(Vector.ODXToolset.ODX220Model.VVehicleInformationCollection left, Vector.ODXToolset.ODX220Model.VVehicleInformationCollection right) : 
                this(left, right, DiffResult.Unknown) {
        }
        
        private VehicleInformationCollectionDiff() : 
                this(default(Vector.ODXToolset.ODX220Model.VVehicleInformationCollection), default(Vector.ODXToolset.ODX220Model.VVehicleInformationCollection), DiffResult.Unknown) {
        }
    }
}
