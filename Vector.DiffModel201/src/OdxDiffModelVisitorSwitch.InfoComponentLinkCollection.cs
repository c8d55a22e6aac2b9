/*
 * Routes an InfoComponentLinkCollectionDiff to the visitor's VisitInfoComponentLinkCollection
 * method when called with that static type.
 */
namespace Vector.DiffModel201 {
    using Vector.ODXToolset.ODX201Model;
    partial class OdxDiffModelVisitorSwitch {
        public static void DispatchDiff(OdxDiffModelVisitor visitor, InfoComponentLinkCollectionDiff element) { visitor.VisitInfoComponentLinkCollection(element); }
    }
}
