namespace Vector.DiffModel201 {
    using Vector.ODXToolset.ODX201Model;
    partial class OdxDiffModelVisitor {
        /// <summary>
        /// Each integer item diff goes through the DispatchDiff overload for
        /// PrimitiveTypeDiff&lt;int&gt;, in list order.
        /// </summary>
        public virtual void VisitIntCollection(IntCollectionDiff element) {
            BeginVisit(element);
            foreach (var diff in element.Int) {
                OdxDiffModelVisitorSwitch.DispatchDiff(this, diff);
            }
            EndVisit(element);
        }
    }
    partial class OdxDiffModelVisitorSwitch {
        public static void DispatchDiff(OdxDiffModelVisitor visitor, IntCollectionDiff element) { visitor.VisitIntCollection(element); }
    }
}
