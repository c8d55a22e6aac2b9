/*
 * Visits a CharAccDiff by dispatching each child diff between the BeginVisit and EndVisit hooks,
 * which do nothing unless overridden.
 */
namespace Vector.DiffModel201 {
    using Vector.ODXToolset.ODX201Model;
    partial class OdxDiffModelVisitor {
        public virtual void VisitCharAccCollection(CharAccDiff element) {
            BeginVisit(element);
            foreach (var diff in element.CharAcc) {
                // The static type OdxElementDiff selects the Accept-based overload, which reaches
                // the concrete Visit method.
                OdxDiffModelVisitorSwitch.DispatchDiff(this, diff);
            }
            EndVisit(element);
        }
        protected virtual void BeginVisit(IDiffElement element) { }
        protected virtual void EndVisit(IDiffElement element) { }
    }
    partial class OdxDiffModelVisitorSwitch {
        public static void DispatchDiff(OdxDiffModelVisitor visitor, CharAccDiff element) { visitor.VisitCharAccCollection(element); }
        /// <summary>
        /// Null list entries are skipped.
        /// </summary>
        public static void DispatchDiff(OdxDiffModelVisitor visitor, OdxElementDiff element) { element?.Accept(visitor); }
    }
}
