/*
 * Tests for the DiffModel220 diff tree, built over two separate VOdx roots, one for each side.
 * Tree gives a flash collection whose three flash diffs cover the identical, changed and added
 * cases. Most tests walk it with an OdxDiffModelVisitor mocked with CallBase, so the real
 * traversal runs and Moq records each hook. Log turns that record into a comma list without the
 * Descend calls, so each expected string fixes filtering, nesting order and depth together. Other
 * tests hand diffs to a mocked model visitor or query the choice interfaces and helper predicates
 * directly.
 */
using System.Linq;
using Moq;
using Vector.DiffModel220;
using Vector.ODXToolset.ODX220Model;
using Xunit;

namespace Odx.Tests
{
    public class DiffModel220Tests
    {
        /// <summary>
        /// These are the left and right model roots. Left-side elements hang under mLeft and
        /// right-side ones under mRight.
        /// </summary>
        private readonly VOdx mLeft = new VOdx(null), mRight = new VOdx(null);

        /// <summary>
        /// MaxDepth defaults to 9, deep enough for every tree here. ShowChanged and ShowAdded are
        /// on, while identical nodes stay filtered, as flash A shows.
        /// </summary>
        private static Mock<OdxDiffModelVisitor> Walker(int maxDepth = 9)
        {
            var m = new Mock<OdxDiffModelVisitor> { CallBase = true };
            m.Object.ShowChanged = m.Object.ShowAdded = true;
            m.Object.MaxDepth = maxDepth;
            return m;
        }

        // Hook calls in order, without the Descend steps.
        private static string Log(Mock<OdxDiffModelVisitor> m) =>
            string.Join(",", m.Invocations.Select(i => i.Method.Name).Where(n => !n.StartsWith("Descend")));

        /// <summary>
        /// Creates a flash parented to the collection, names it and appends it, so its position in
        /// c follows call order.
        /// </summary>
        private static VFlash Flash(VFlashCollection c, string name)
        {
            var f = new VFlash(c);
            f.SetShortName(name);
            c.Add(f);
            return f;
        }

        // Left flashes A, B; right flashes A, B2, C: one identical, one renamed, one added flash.
        private OdxDiff Tree()
        {
            VFlashCollection l = new VFlashCollection(mLeft), r = new VFlashCollection(mRight);
            // The diff pairs flashes by position, not by name: B and B2 form the changed pair, and
            // C has no left counterpart.
            VFlash la = Flash(l, "A"), lb = Flash(l, "B"), ra = Flash(r, "A"), rb = Flash(r, "B2"), rc = Flash(r, "C");
            // The collection diff is set through the object initializer. The flash diffs are then
            // added to the list its Flash property hands out.
            var root = new OdxDiff(mLeft, mRight, DiffResult.Changed) { FlashCollection = new FlashCollectionDiff(l, r, DiffResult.Changed) };
            root.FlashCollection.Flash.Add(new FlashDiff(la, ra, DiffResult.Identical) { ShortName = new PrimitiveTypeDiff<string>("A", "A", DiffResult.Identical) });
            root.FlashCollection.Flash.Add(new FlashDiff(lb, rb, DiffResult.Changed) { ShortName = new PrimitiveTypeDiff<string>("B", "B2", DiffResult.Changed) });
            // The added flash gets no ShortName diff, so it is walked without a VisitPrimitiveType
            // leaf.
            root.FlashCollection.Flash.Add(new FlashDiff(null, rc, DiffResult.Added));
            return root;
        }

        [Fact]
        public void BuildsDiffTreeOverTwoModels()
        {
            // Cast gives typed FlashDiff entries so their Result, ShortName and Right can be read.
            var flashes = Tree().FlashCollection.Flash.Cast<FlashDiff>().ToList();

            Assert.Equal(new[] { DiffResult.Identical, DiffResult.Changed, DiffResult.Added }, flashes.Select(f => f.Result));
            Assert.Equal("B2", flashes[1].ShortName.Right);
            // Right of the added diff is the model flash rc, whose own short name is C.
            Assert.Equal("C", flashes[2].Right.GetShortName());
        }

        [Fact]
        public void CleanUpPrunesIdenticalParts()
        {
            var root = Tree();
            // CleanUp drops both the property map and the ShortName leaf of the identical flash A.
            // The changed flash keeps its leaf, whose left value is B.
            root.CleanUp();
            var flashes = root.FlashCollection.Flash.Cast<FlashDiff>().ToList();

            Assert.Null(flashes[0].Properties);
            Assert.Null(flashes[0].ShortName);
            Assert.Equal("B", flashes[1].ShortName.Left);
        }

        [Fact]
        public void WalkCallsHooksAroundChildrenAndSkipsFilteredOnes()
        {
            var m = Walker();
            // A is identical and filtered. B is walked with its ShortName leaf, and C is added and
            // walked without a leaf. Both flashes sit inside the collection hooks, which sit
            // inside the root Odx hooks.
            Tree().Accept(m.Object);

            Assert.Equal("PreProcessOdx,PreProcessFlashCollection,PreProcessFlash,VisitPrimitiveType,PostProcessFlash,"
                + "PreProcessFlash,PostProcessFlash,PostProcessFlashCollection,PostProcessOdx", Log(m));
        }

        [Fact]
        public void ShowFlagsFilterByResult()
        {
            var m = new Mock<OdxDiffModelVisitor> { CallBase = true };
            // The walk runs before any show flag is set, so under the defaults the changed root is
            // filtered and nothing is logged. ShowChanged is set only afterwards for the
            // IsFiltered checks: Added stays filtered and Changed now passes.
            Tree().Accept(m.Object);
            m.Object.ShowChanged = true;

            Assert.Equal("", Log(m));
            Assert.True(m.Object.IsFiltered(new FlashDiff(null, null, DiffResult.Added)));
            Assert.False(m.Object.IsFiltered(new FlashDiff(null, null, DiffResult.Changed)));
        }

        [Fact]
        public void MaxDepthAndSkipFirstElement()
        {
            // MaxDepth 1 takes the root and the flash collection and stops before the flashes.
            var one = Walker(1);
            Tree().Accept(one.Object);
            var skip = Walker(1);
            // With the root skipped, the flash collection becomes the first level. The two shown
            // flashes are hooked, but B's ShortName leaf one level further down is not.
            skip.Object.SkipFirstElement = true;
            Tree().Accept(skip.Object);

            Assert.Equal("PreProcessOdx,PreProcessFlashCollection,PostProcessFlashCollection,PostProcessOdx", Log(one));
            Assert.Equal("PreProcessFlashCollection,PreProcessFlash,PostProcessFlash,PreProcessFlash,PostProcessFlash,PostProcessFlashCollection", Log(skip));
        }

        [Fact]
        public void CollectionDiffsHandOutTheirListSoChildDiffsAreKeptAndWalked()
        {
            var parameters = new VMatchingBaseVariantParameterCollection(mLeft);
            parameters.Add(new VMatchingBaseVariantParameter(parameters));
            var jobLinks = new VMultipleEcuJobLinkCollection(mLeft);
            jobLinks.Add(new VMultipleEcuJobLink(jobLinks));
            // Both sides use the same collection, so only the Result of each diff drives the walk.
            // Children are added through the getter, so they reach the log only if the getter
            // returns the very list the diff keeps and walks.
            var parameterDiff = new MatchingBaseVariantParameterCollectionDiff(parameters, parameters, DiffResult.Changed);
            parameterDiff.MatchingBaseVariantParameter.Add(new MatchingBaseVariantParameterDiff(parameters[0], parameters[0], DiffResult.Changed));
            var jobLinkDiff = new MultipleEcuJobLinkCollectionDiff(jobLinks, jobLinks, DiffResult.Changed);
            jobLinkDiff.MultipleEcuJobLink.Add(new MultipleEcuJobLinkDiff(jobLinks[0], jobLinks[0], DiffResult.Changed));
            var m = Walker();
            parameterDiff.Accept(m.Object);
            jobLinkDiff.Accept(m.Object);

            Assert.Equal("PreProcessMatchingBaseVariantParameterCollection,PreProcessMatchingBaseVariantParameter,PostProcessMatchingBaseVariantParameter,PostProcessMatchingBaseVariantParameterCollection,"
                + "PreProcessMultipleEcuJobLinkCollection,PreProcessMultipleEcuJobLink,PostProcessMultipleEcuJobLink,PostProcessMultipleEcuJobLinkCollection", Log(m));
        }

        [Fact]
        public void SkipFirstElementSkipsOnlyTheProcessingInstructionCollectionNotItsInstructions()
        {
            // Each processing instruction takes a name and a content. The right side has a changed
            // a and an added b.
            VProcessingInstructionCollection l = new VProcessingInstructionCollection(mLeft), r = new VProcessingInstructionCollection(mRight);
            l.Add(new VProcessingInstruction("a", "1"));
            r.Add(new VProcessingInstruction("a", "2"));
            r.Add(new VProcessingInstruction("b", "3"));
            var instructions = new ProcessingInstructionCollectionDiff(l, r, DiffResult.Changed);
            instructions.ProcessingInstructionCollection.Add(new ProcessingInstructionDiff(l[0], r[0], DiffResult.Changed));
            instructions.ProcessingInstructionCollection.Add(new ProcessingInstructionDiff(null, r[1], DiffResult.Added));
            var m = Walker();
            m.Object.SkipFirstElement = true;
            // The collection diff is skipped, yet both instructions are hooked. The added one
            // passes because Walker turns ShowAdded on.
            instructions.Accept(m.Object);

            Assert.Equal("PreProcessProcessingInstruction,PostProcessProcessingInstruction,PreProcessProcessingInstruction,PostProcessProcessingInstruction", Log(m));
        }

        [Fact]
        public void AcceptHandsRightWhenAddedElseLeft()
        {
            var flashes = Tree().FlashCollection.Flash.Cast<FlashDiff>().ToList();
            var addedFor = new ValidityForDiff(null, new VValidityFor(mRight), DiffResult.Added);
            var changedFor = new ValidityForDiff(new VValidityFor(mLeft), new VValidityFor(mRight), DiffResult.Changed);
            var model = new Mock<VOdxElementVisitor>();

            // Each Accept visits only its own model element: added diffs hand over Right and
            // changed ones hand over Left. VerifyNoOtherCalls shows that no child or second side
            // is visited.
            flashes[2].Accept(model.Object);
            flashes[1].Accept(model.Object);
            addedFor.Accept(model.Object);
            changedFor.Accept(model.Object);

            model.Verify(v => v.VisitFlash(flashes[2].Right), Times.Once());
            model.Verify(v => v.VisitFlash(flashes[1].Left), Times.Once());
            model.Verify(v => v.VisitValidityFor(addedFor.Right), Times.Once());
            model.Verify(v => v.VisitValidityFor(changedFor.Left), Times.Once());
            model.VerifyNoOtherCalls();
        }

        [Fact]
        public void ChoiceInterfacesAnswerForTheirOwnAlternative()
        {
            // The SNPATHREF diff answers only for its own link kind. The value link holding it
            // answers as its value-with-SNPATHREF alternative and returns itself from the matching
            // GetAs.
            ILinkDiff snpathref = new SnpathrefDiff(null, null, DiffResult.Changed);
            var valueLink = new ValueLinkDiff(null, null, DiffResult.Changed) { Link = snpathref };
            IOutParamIfDiff value = new ValueDiff(null, null, DiffResult.Changed);

            Assert.True(snpathref.IsSnpathref() && !snpathref.IsSnref() && !snpathref.IsOdxlink());
            Assert.True(valueLink.IsValueSnpathref() && !valueLink.IsValueSnref() && !valueLink.IsCodedConstSnpathref());
            Assert.Same(valueLink, valueLink.GetAsValueSnpathref());
            // Value answers as the value alternative of the out-param choice, so the output-param
            // getter gives null.
            Assert.True(value.IsValue() && !value.IsOutputParam());
            Assert.Null(value.GetAsOutputParam());
        }

        [Fact]
        public void InheritancePredicatesAndPrimitiveLeaves()
        {
            // IsReferenced is false for LocalReferenced even though the name contains Referenced.
            // InheritanceHasChanged is true for the unequal pair OverwrittenInherited and false
            // for LocalLocal.
            Assert.True(DiffHelpers.IsInherited(DiffHelpers.InheritanceDiff.InheritedLocal));
            Assert.False(DiffHelpers.IsReferenced(DiffHelpers.InheritanceDiff.LocalReferenced));
            Assert.True(DiffHelpers.InheritanceHasChanged(DiffHelpers.InheritanceDiff.OverwrittenInherited));
            Assert.False(DiffHelpers.InheritanceHasChanged(DiffHelpers.InheritanceDiff.LocalLocal));

            // The same one-value rule holds for uint: Added leaves Left at 0u and puts 5u on
            // Right, and Deleted does the reverse.
            var added = new PrimitiveTypeDiff<uint>(5u, DiffResult.Added);
            var deleted = new PrimitiveTypeDiff<uint>(5u, DiffResult.Deleted);
            Assert.Equal((0u, 5u), (added.Left, added.Right));
            Assert.Equal((5u, 0u), (deleted.Left, deleted.Right));
        }

        [Fact]
        public void ChoiceWalksDescendIntoEachAlternative()
        {
            var m = Walker();
            VCompuScaleCollection scales = new VCompuScaleCollection(mLeft);
            scales.Add(new VCompuScale(scales));
            VCommRelationCollection relations = new VCommRelationCollection(mLeft);
            relations.Add(new VCommRelation(relations));
            var param = new VCodedConst(mLeft);
            // The added value link carries an added SNREF link, and Walker shows added nodes, so
            // the choice walk reaches PreProcessValueLink.
            var valueLink = new ValueLinkDiff(null, new VSnref(mRight), DiffResult.Added) { Link = new SnrefDiff(null, null, DiffResult.Added) };

            // Each choice visit is called directly on a diff of one alternative. Because Log joins
            // the names in order, each Contains check requires the choice's pre-hook to be
            // followed at once by that alternative's pre-hook.
            m.Object.VisitCompuScalesProgCodeChoice(new CompuScaleCollectionDiff(scales, scales, DiffResult.Changed));
            m.Object.VisitCommRelationsSnrefToTablerowChoice(new CommRelationCollectionDiff(relations, relations, DiffResult.Changed));
            m.Object.VisitInParamIf(new CodedConstDiff(param, param, DiffResult.Changed));
            m.Object.VisitCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(valueLink);
            m.Object.VisitOutParamIf(new ValueDiff(null, new VValue(mRight), DiffResult.Added));

            string log = Log(m);
            Assert.Contains("PreProcessCompuScalesProgCodeChoice,PreProcessCompuScaleCollection", log);
            Assert.Contains("PreProcessCommRelationsSnrefToTablerowChoice,PreProcessCommRelationCollection", log);
            Assert.Contains("PreProcessInParamIf,PreProcessCodedConst", log);
            Assert.Contains("PreProcessCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice,PreProcessValueLink", log);
            Assert.Contains("PreProcessOutParamIf,PreProcessValue", log);
        }
    }
}
