namespace Vector.DiffModel201 {
    using Vector.ODXToolset.ODX201Model;
    partial class OdxDiffModelVisitor {
        /// <summary>
        /// Child link diffs are visited in list order, between BeginVisit and EndVisit for this
        /// node.
        /// </summary>
        public virtual void VisitInfoComponentLinkCollection(InfoComponentLinkCollectionDiff element) {
            BeginVisit(element);
            foreach (var diff in element.InfoComponentLink) {
                OdxDiffModelVisitorSwitch.DispatchDiff(this, diff);
            }
            EndVisit(element);
        }
    }
    partial class OdxDiffModelVisitorSwitch {
        public static void DispatchDiff(OdxDiffModelVisitor visitor, InfoComponentLinkCollectionDiff element) { visitor.VisitInfoComponentLinkCollection(element); }
    }
}
