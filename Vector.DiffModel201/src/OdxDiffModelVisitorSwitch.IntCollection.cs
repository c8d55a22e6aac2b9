/*
 * Routes an IntCollectionDiff to the visitor's VisitIntCollection method when called with that
 * static type.
 */
namespace Vector.DiffModel201 {
    using Vector.ODXToolset.ODX201Model;
    partial class OdxDiffModelVisitorSwitch {
        public static void DispatchDiff(OdxDiffModelVisitor visitor, IntCollectionDiff element) { visitor.VisitIntCollection(element); }
    }
}
