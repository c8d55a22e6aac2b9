/*
 * Tests for the DiffModel201 diff tree. Diff nodes are built by hand over collections made by the
 * factory, then pruned with CleanUp, walked with an OdxDiffModelVisitor, or handed to a mocked
 * model visitor. The walking visitor is a Moq mock with CallBase on, so its own traversal code
 * runs while Moq records every hook call. Log reads that record back, so each expected string
 * fixes three things at once: which nodes pass the show filters and the depth limit, and the order
 * of pre-hook, children and post-hook. ScaleTree gives every walk test the same three-level tree.
 */
using System.Linq;
using Moq;
using Vector.DiffModel201;
using Vector.ODXToolset.ODX201Model;
using Xunit;

namespace Odx.Tests
{
    public class DiffModel201Tests
    {
        /// <summary>
        /// Every model element in these tests is made through this shared factory and parented to
        /// mRoot or to a collection under it.
        /// </summary>
        private static readonly VOdxFactory F = VOdxFactory.Instance();
        private readonly VOdx mRoot = VOdxFactory.Instance().MakeOdx();

        /// <summary>
        /// CallBase makes Moq run the visitor's real walk and hook code while still recording each
        /// call. Only ShowChanged is set, so identical nodes stay filtered unless a test turns
        /// ShowIdentical on.
        /// </summary>
        private static Mock<OdxDiffModelVisitor> Walker(int maxDepth = 5)
        {
            var m = new Mock<OdxDiffModelVisitor> { CallBase = true };
            m.Object.ShowChanged = true;
            m.Object.MaxDepth = maxDepth;
            return m;
        }

        // Hook calls in order, without the Descend steps.
        private static string Log(Mock<OdxDiffModelVisitor> m) =>
            string.Join(",", m.Invocations.Select(i => i.Method.Name).Where(n => !n.StartsWith("Descend")));

        /// <summary>
        /// Builds a collection of count default compu scales, each parented to the collection
        /// itself. ScaleTree pairs two such collections by index.
        /// </summary>
        private VCompuScaleCollection Scales(int count)
        {
            var c = F.MakeCompuScaleCollection(mRoot);
            for (int i = 0; i < count; i++) c.Add(F.MakeCompuScale(c, VOdxTagEnum.OT_CompuScale));
            return c;
        }

        // A changed scale collection holding one identical and one changed scale; the changed scale
        // carries a string leaf.
        private CompuScaleCollectionDiff ScaleTree()
        {
            // Each diff node keeps the model objects it compares, so l[0]/r[0] and l[1]/r[1] are
            // the pairs the child diffs point at. The identical child comes first and is filtered
            // by default, which is why the walk logs show only one PreProcessCompuScale.
            VCompuScaleCollection l = Scales(2), r = Scales(2);
            var d = new CompuScaleCollectionDiff(l, r, DiffResult.Changed);
            var changed = new CompuScaleDiff(l[1], r[1], DiffResult.Changed);
            // Properties is keyed by property name. This string leaf is the only
            // VisitPrimitiveType call in the walk logs.
            changed.Properties["ShortLabel"] = new PrimitiveTypeDiff<string>("a", "b", DiffResult.Changed);
            d.CompuScale.Add(new CompuScaleDiff(l[0], r[0], DiffResult.Identical));
            d.CompuScale.Add(changed);
            return d;
        }

        [Fact]
        public void BuildsDiffTreeFromConstructorsSettersAndLists()
        {
            VDoubleCollection l = F.MakeDoubleCollection(mRoot), r = F.MakeDoubleCollection(mRoot);
            l.Add(1); l.Add(2); r.Add(1); r.Add(3);
            var d = new DoubleCollectionDiff(l, r, DiffResult.Changed);
            d.Double.Add(new PrimitiveTypeDiff<double>(1, 1, DiffResult.Identical));
            d.Double.Add(new PrimitiveTypeDiff<double>(2, 3, DiffResult.Changed));
            // Even with both sides null, the StringCollectionDiff assigned through the Roles
            // setter must hand out a non-null String list.
            var member = new TeamMemberDiff(null, null, DiffResult.Changed) { Roles = new StringCollectionDiff(null, null, DiffResult.Added) };

            Assert.Equal(2, d.Double.Count);
            // The second element's Right is 3, the right-hand value of the 2 to 3 change.
            Assert.Equal(3, d.Double[1].Right);
            Assert.NotNull(member.Roles.String);
        }

        [Fact]
        public void CleanUpPrunesIdenticalParts()
        {
            var d = ScaleTree();
            // CleanUp keeps the collection and both child entries. It drops the identical child's
            // property map, while the changed child keeps its ShortLabel leaf.
            d.CleanUp();

            Assert.NotNull(d.CompuScale);
            Assert.Null(d.CompuScale[0].Properties);
            Assert.NotNull(d.CompuScale[1].Properties["ShortLabel"]);
        }

        [Fact]
        public void WalkCallsHooksAroundChildren()
        {
            var m = Walker();
            // With only changed nodes shown, the identical scale is skipped. The changed scale's
            // leaf is visited between that scale's pre- and post-hook, and those hooks sit inside
            // the collection's hooks.
            ScaleTree().Accept(m.Object);

            Assert.Equal("PreProcessCompuScaleCollection,PreProcessCompuScale,VisitPrimitiveType,PostProcessCompuScale,PostProcessCompuScaleCollection", Log(m));
        }

        [Fact]
        public void AcceptHandsRightWhenAddedElseLeft()
        {
            VCompuScaleCollection l = Scales(1), r = Scales(2);
            var model = new Mock<VOdxElementVisitor>();

            // Added hands the model visitor the Right collection r, and Deleted hands it the Left
            // collection l. Each is verified exactly once, so neither call visits both sides.
            new CompuScaleCollectionDiff(l, r, DiffResult.Added).Accept(model.Object);
            new CompuScaleCollectionDiff(l, r, DiffResult.Deleted).Accept(model.Object);

            model.Verify(v => v.VisitCompuScaleCollection(r), Times.Once());
            model.Verify(v => v.VisitCompuScaleCollection(l), Times.Once());
        }

        [Fact]
        public void ChoiceInterfacesAnswerForTheirOwnAlternative()
        {
            var ints = new IntCollectionDiff(null, null, DiffResult.Changed);
            var code = new ProgCodeDiff(null, null, DiffResult.Changed);

            // A choice interface answers true only for the alternative its class stands for. Its
            // GetAs getter returns the diff itself for that alternative and null for any other.
            Assert.True(ints.IsDtcValues() && !ints.IsAllValue());
            Assert.Same(ints, ints.GetAsDtcValues());
            Assert.True(code.IsProgCode() && !code.IsCompuScales());
            Assert.Null(code.GetAsCompuScales());
        }

        [Fact]
        public void ChoiceWalksDescendIntoEachAlternative()
        {
            var m = Walker();
            VCodedConst p = F.MakeCodedConst(mRoot, VOdxTagEnum.OT_CodedConst);

            // The choice visit methods are called directly. Each wraps the chosen diff's own hooks
            // in the choice's pre- and post-hooks instead of replacing them.
            m.Object.VisitCompuScalesProgCodeChoice(ScaleTree());
            m.Object.VisitInParamIf(new CodedConstDiff(p, p, DiffResult.Changed));

            string log = Log(m);
            Assert.Contains("PreProcessCompuScalesProgCodeChoice,PreProcessCompuScaleCollection", log);
            Assert.Contains("PreProcessInParamIf,PreProcessCodedConst,PostProcessCodedConst,PostProcessInParamIf", log);
        }

        [Fact]
        public void InheritancePredicatesAndPrimitiveLeaves()
        {
            // Each inheritance state pairs two values. IsInherited is true for InheritedLocal, but
            // IsOverwritten is false for LocalOverwritten, so a matching name half alone does not
            // make a predicate true. InheritanceHasChanged is true for the unequal pair
            // InheritedLocal and false for the equal pair ReferencedReferenced.
            Assert.True(DiffHelpers.IsInherited(DiffHelpers.InheritanceDiff.InheritedLocal));
            Assert.False(DiffHelpers.IsOverwritten(DiffHelpers.InheritanceDiff.LocalOverwritten));
            Assert.True(DiffHelpers.InheritanceHasChanged(DiffHelpers.InheritanceDiff.InheritedLocal));
            Assert.False(DiffHelpers.InheritanceHasChanged(DiffHelpers.InheritanceDiff.ReferencedReferenced));

            // The one-value constructor puts the value on the side that exists. Added gives (0, 5)
            // with a default Left, and Deleted gives (5, 0).
            var added = new PrimitiveTypeDiff<int>(5, DiffResult.Added);
            var deleted = new PrimitiveTypeDiff<int>(5, DiffResult.Deleted);
            Assert.Equal((0, 5), (added.Left, added.Right));
            Assert.Equal((5, 0), (deleted.Left, deleted.Right));
        }

        [Fact]
        public void FilterDropsHiddenResultsWithTheirSubtree()
        {
            // The root is a changed node, so with ShowChanged off it is filtered together with its
            // whole subtree. The log stays empty even though the tree holds a changed scale.
            var hidden = Walker();
            hidden.Object.ShowChanged = false;
            ScaleTree().Accept(hidden.Object);

            var shown = Walker();
            // ShowIdentical together with Walker's ShowChanged lets both scales through, giving
            // two PreProcessCompuScale calls.
            shown.Object.ShowIdentical = true;
            ScaleTree().Accept(shown.Object);

            Assert.Equal("", Log(hidden));
            Assert.Equal(2, Log(shown).Split(',').Count(n => n == "PreProcessCompuScale"));
        }

        [Fact]
        public void DepthLimitStopsDescentButNotTheHooksOfTheLastLevel()
        {
            // MaxDepth 0 still calls the root's hooks but none of its children's. MaxDepth 1 adds
            // the scales and stops before the changed scale's string leaf.
            var flat = Walker(0);
            ScaleTree().Accept(flat.Object);
            var one = Walker(1);
            ScaleTree().Accept(one.Object);

            Assert.Equal("PreProcessCompuScaleCollection,PostProcessCompuScaleCollection", Log(flat));
            Assert.Equal("PreProcessCompuScaleCollection,PreProcessCompuScale,PostProcessCompuScale,PostProcessCompuScaleCollection", Log(one));
        }

        [Fact]
        public void SkipFirstElementSkipsOnlyTheFirstAndItsChildrenCountAsFirstLevel()
        {
            // The root is skipped, so the changed scale counts as the first level and MaxDepth 1
            // still reaches its leaf. The flag reads false after the walk, so the skip applies to
            // one element only.
            var m = Walker(1);
            m.Object.SkipFirstElement = true;
            ScaleTree().Accept(m.Object);

            Assert.Equal("PreProcessCompuScale,VisitPrimitiveType,PostProcessCompuScale", Log(m));
            Assert.False(m.Object.SkipFirstElement);
        }

        [Fact]
        public void SkipFirstElementSkipsOnlyTheProcessingInstructionCollectionNotItsInstructions()
        {
            // These processing instructions are built directly rather than through the factory.
            // The skip covers the collection diff alone, and its one changed instruction is still
            // walked.
            VProcessingInstructionCollection l = new VProcessingInstructionCollection(), r = new VProcessingInstructionCollection();
            l.Add(new VProcessingInstruction());
            r.Add(new VProcessingInstruction());
            var instructions = new ProcessingInstructionCollectionDiff(l, r, DiffResult.Changed);
            instructions.ProcessingInstructionCollection.Add(new ProcessingInstructionDiff(l[0], r[0], DiffResult.Changed));
            var m = Walker();
            m.Object.SkipFirstElement = true;
            instructions.Accept(m.Object);

            Assert.Equal("PreProcessProcessingInstruction,PostProcessProcessingInstruction", Log(m));
        }
    }
}
