namespace Vector.DiffModel201 {
    using Vector.ODXToolset.ODX201Model;
    partial class OdxDiffModelVisitor {
        /// <summary>
        /// Child diffs are visited in list order, between BeginVisit and EndVisit for this node.
        /// </summary>
        public virtual void VisitInfoComponentCollection(InfoComponentCollectionDiff element) {
            BeginVisit(element);
            foreach (var diff in element.InfoComponent) {
                OdxDiffModelVisitorSwitch.DispatchDiff(this, diff);
            }
            EndVisit(element);
        }
    }
    partial class OdxDiffModelVisitorSwitch {
        public static void DispatchDiff(OdxDiffModelVisitor visitor, InfoComponentCollectionDiff element) { visitor.VisitInfoComponentCollection(element); }
    }
}
