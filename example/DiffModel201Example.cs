/*
 * Demonstrates the ODX 2.0.1 diff model: diff trees are built by hand over factory-made models,
 * pruned with CleanUp, walked with a visitor subclass generated at run time, handed to the plain
 * model visitor, and queried for choice and inheritance answers. Every hook of the generated
 * walker ends in Hook, which appends to the shared Hooks list; Walk clears that list, starts the
 * walk and joins what was logged. The walker type is emitted once and cached in sWalkerType, so
 * each NewWalker call only creates an instance and sets its filters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Vector.DiffModel201;
using Vector.ODXToolset.ODX201Model;

namespace Example
{
    /// <summary>
    /// Vector.DiffModel201: diff trees over two small ODX 2.0.1 models, built in code as a diff engine would,
    /// then pruned, walked, bridged to the model's visitor and classified.
    /// </summary>
    public static class DiffModel201Example
    {
        /// <summary>
        /// One factory and one root used by all helpers; every collection built by Scales or Run
        /// takes this root as parent.
        /// </summary>
        private static readonly VOdxFactory F = VOdxFactory.Instance();
        private static readonly VOdx Root = F.MakeOdx();
        /// <summary>
        /// Static and shared, so it holds the output of only one walk at a time; Walk clears it
        /// before each walk.
        /// </summary>
        private static readonly List<string> Hooks = new List<string>();
        /// <summary>
        /// Null until the first NewWalker call, which emits the type; later calls reuse it.
        /// </summary>
        private static Type sWalkerType;

        /// <summary>
        /// Called by every hook of the emitted walker; a primitive leaf is shown with its values.
        /// </summary>
        public static void Hook(string name, object diff)
        {
            // Every hook except the primitive leaf logs just its own name.
            if (name != "VisitPrimitiveType")
            {
                Hooks.Add(name);
                return;
            }
            // Primitive leaves are generic, so Left, Right and Result are read by reflection
            // instead of a cast to one closed PrimitiveTypeDiff type.
            Func<string, object> get = p => diff.GetType().GetProperty(p).GetValue(diff);
            Hooks.Add($"prim {get("Left")}->{get("Right")} {get("Result")}");
        }

        /// <summary>
        /// The caller's walker: a subclass emitted at run time whose every abstract hook calls Hook.
        /// </summary>
        private static OdxDiffModelVisitor NewWalker(int maxDepth = 5, bool showChanged = true)
        {
            // The type is emitted only once, because a TypeBuilder cannot be changed after
            // CreateType.
            if (sWalkerType == null)
            {
                // AssemblyBuilderAccess.Run keeps the dynamic assembly in memory, where it can run
                // but cannot be saved.
                var module = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Walker201"), AssemblyBuilderAccess.Run).DefineDynamicModule("Walker201");
                var type = module.DefineType("LogWalker", TypeAttributes.Public, typeof(OdxDiffModelVisitor));
                var hook = typeof(DiffModel201Example).GetMethod(nameof(Hook));
                // Only abstract members are overridden; concrete members of OdxDiffModelVisitor
                // are inherited unchanged.
                foreach (var m in typeof(OdxDiffModelVisitor).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where(m => m.IsAbstract))
                {
                    // Clearing Abstract makes the method concrete, and clearing NewSlot makes it
                    // reuse the base method's slot, so it overrides the abstract hook instead of
                    // hiding it.
                    var o = type.DefineMethod(m.Name, m.Attributes & ~(MethodAttributes.Abstract | MethodAttributes.NewSlot));
                    // Each hook is emitted as void, which matches the IL below: nothing is left on
                    // the stack before Ret.
                    o.SetReturnType(typeof(void));
                    // The generic hook needs its own type parameter T, defined on the new method,
                    // so that its parameter can be PrimitiveTypeDiff<T>; every other hook copies
                    // the base parameter types.
                    o.SetParameters(m.IsGenericMethod
                        ? new[] { typeof(PrimitiveTypeDiff<>).MakeGenericType(o.DefineGenericParameters("T")) }
                        : m.GetParameters().Select(p => p.ParameterType).ToArray());
                    var il = o.GetILGenerator();
                    // The body is Hook(m.Name, arg1). Argument 0 is this, so Ldarg_1 passes the
                    // first declared parameter, the diff node.
                    il.Emit(OpCodes.Ldstr, m.Name);
                    il.Emit(OpCodes.Ldarg_1);
                    il.Emit(OpCodes.Call, hook);
                    il.Emit(OpCodes.Ret);
                }
                // CreateType closes the builder, and the finished type is cached for every later
                // walker.
                sWalkerType = type.CreateType();
            }
            // The emitted type defines no constructor, so it gets the default parameterless one
            // that Activator calls.
            var walker = (OdxDiffModelVisitor)Activator.CreateInstance(sWalkerType);
            // The filters live on each instance, so walkers made from the cached type do not share
            // settings.
            walker.ShowChanged = showChanged;
            walker.MaxDepth = maxDepth;
            return walker;
        }

        private static string Walk(OdxDiffModelVisitor walker, Action<OdxDiffModelVisitor> start)
        {
            Hooks.Clear();
            start(walker);
            // An empty log prints "(nothing)" instead of an empty string, for example when the
            // filters hide every node.
            return Hooks.Count == 0 ? "(nothing)" : string.Join(", ", Hooks);
        }

        private static VCompuScaleCollection Scales(int count)
        {
            var c = F.MakeCompuScaleCollection(Root);
            // Each scale gets the collection as its parent and is then added, so index 0 and index
            // 1 follow creation order.
            for (int i = 0; i < count; i++) c.Add(F.MakeCompuScale(c, VOdxTagEnum.OT_CompuScale));
            return c;
        }

        /// <summary>
        /// A changed scale collection with one identical scale and one changed scale whose label
        /// went from "low" to "high".
        /// </summary>
        private static CompuScaleCollectionDiff ScaleTree()
        {
            // Two separate collections give the diff distinct Left and Right objects; the scales
            // hold no data, and only the hand-built property diff carries the change.
            VCompuScaleCollection l = Scales(2), r = Scales(2);
            var d = new CompuScaleCollectionDiff(l, r, DiffResult.Changed);
            var changed = new CompuScaleDiff(l[1], r[1], DiffResult.Changed);
            // Properties is keyed by property name; this leaf is what a walk reports through the
            // primitive hook, logged as "prim low->high Changed".
            changed.Properties["ShortLabel"] = new PrimitiveTypeDiff<string>("low", "high", DiffResult.Changed);
            // Identical is added first and changed second; the CleanUp printout below relies on
            // that order.
            d.CompuScale.Add(new CompuScaleDiff(l[0], r[0], DiffResult.Identical));
            d.CompuScale.Add(changed);
            return d;
        }

        public static void Run()
        {
            Console.WriteLine("== 001 DiffModel201: diff tree over ODX 2.0.1 models");

            // left holds 1,2 and right holds 1,3; the item diffs are written by hand to match,
            // with position 0 identical and position 1 changed from 2 to 3.
            VDoubleCollection left = F.MakeDoubleCollection(Root), right = F.MakeDoubleCollection(Root);
            left.Add(1); left.Add(2); right.Add(1); right.Add(3);
            var doubles = new DoubleCollectionDiff(left, right, DiffResult.Changed);
            doubles.Double.Add(new PrimitiveTypeDiff<double>(1, 1, DiffResult.Identical));
            doubles.Double.Add(new PrimitiveTypeDiff<double>(2, 3, DiffResult.Changed));
            Console.WriteLine($"1 build: DoubleCollectionDiff {doubles.Result} with {doubles.Double.Count} item diffs: "
                + string.Join(", ", doubles.Double.Select(p => $"{p.Left}->{p.Right} {p.Result}")));

            var pruned = ScaleTree();
            pruned.CleanUp();
            // An entry whose Properties became null after CleanUp is shown as "pruned"; otherwise
            // the number of property diffs it kept is shown.
            var kept = pruned.CompuScale.Cast<OdxElementDiff>().Select(s => s.Properties == null ? "pruned" : $"{s.Properties.Count} property kept");
            // Joining with ", changed scale " as the separator puts that label in front of the
            // second entry only.
            Console.WriteLine("2 CleanUp: identical scale " + string.Join(", changed scale ", kept));

            // Each walk builds a fresh ScaleTree, so the earlier CleanUp cannot change what these
            // walks see.
            Console.WriteLine("3 walk, ShowChanged, MaxDepth 5: " + Walk(NewWalker(), w => ScaleTree().Accept(w)));
            Console.WriteLine("3 walk, ShowChanged off: " + Walk(NewWalker(showChanged: false), w => ScaleTree().Accept(w)));
            // ShowIdentical is set inside the start action, on the instance NewWalker returned,
            // before Accept runs.
            Console.WriteLine("3 walk, ShowIdentical too: " + Walk(NewWalker(), w => { w.ShowIdentical = true; ScaleTree().Accept(w); }));
            Console.WriteLine("3 walk of the doubles (leaves are not filtered): " + Walk(NewWalker(), w => doubles.Accept(w)));
            Console.WriteLine("3 walk, MaxDepth 1: " + Walk(NewWalker(1), w => ScaleTree().Accept(w)));
            // SkipFirstElement is combined with MaxDepth 1 so the effect of skipping the top node
            // is visible against the plain MaxDepth 1 walk.
            Console.WriteLine("3 walk, SkipFirstElement: " + Walk(NewWalker(1), w => { w.SkipFirstElement = true; ScaleTree().Accept(w); }));

            VCompuScaleCollection one = Scales(1), two = Scales(2);
            // The model's own traverser is handed to a diff's Accept; its node count shows which
            // side the diff passes on.
            var traverser = new VOdxElementTraverser();
            // one holds one scale and two holds two, so different counts tell the two sides apart.
            new CompuScaleCollectionDiff(one, two, DiffResult.Added).Accept(traverser);
            uint added = traverser.GetVisitedNodeCount();
            // The count would otherwise add up across both Accept calls.
            traverser.ResetVisitedNodeCount();
            new CompuScaleCollectionDiff(one, two, DiffResult.Deleted).Accept(traverser);
            Console.WriteLine($"4 Accept(VOdxElementVisitor): Added visits Right ({added} nodes), Deleted visits Left ({traverser.GetVisitedNodeCount()} nodes)");

            // Null sides are enough here, because only the type's choice answers are read.
            var ints = new IntCollectionDiff(null, null, DiffResult.Changed);
            var code = new ProgCodeDiff(null, null, DiffResult.Changed);
            Console.WriteLine($"5 choice: IntCollectionDiff IsDtcValues={ints.IsDtcValues()} IsAllValue={ints.IsAllValue()} GetAsDtcValues==self {ints.GetAsDtcValues() == ints}; ProgCodeDiff IsProgCode={code.IsProgCode()}");
            // Calls the choice hook directly with a scale diff, without going through Accept.
            Console.WriteLine("5 VisitCompuScalesProgCodeChoice(scales), MaxDepth 1: " + Walk(NewWalker(1), w => w.VisitCompuScalesProgCodeChoice(ScaleTree())));
            VCodedConst param = F.MakeCodedConst(Root, VOdxTagEnum.OT_CodedConst);
            // The same element is used as both sides; the hook logs only the diff node and its
            // name.
            Console.WriteLine("5 VisitInParamIf(coded const): " + Walk(NewWalker(), w => w.VisitInParamIf(new CodedConstDiff(param, param, DiffResult.Changed))));

            var id = DiffHelpers.InheritanceDiff.InheritedOverwritten;
            Console.WriteLine($"6 DiffHelpers {id}: IsInherited={DiffHelpers.IsInherited(id)} IsOverwritten={DiffHelpers.IsOverwritten(id)} IsReferenced={DiffHelpers.IsReferenced(id)} HasChanged={DiffHelpers.InheritanceHasChanged(id)}; LocalLocal HasChanged={DiffHelpers.InheritanceHasChanged(DiffHelpers.InheritanceDiff.LocalLocal)}");
            // With a single value, the result chooses the side: Added fills Right and Deleted
            // fills Left, and the other side prints as null.
            var plus = new PrimitiveTypeDiff<string>("new", DiffResult.Added);
            var minus = new PrimitiveTypeDiff<string>("old", DiffResult.Deleted);
            Console.WriteLine($"6 PrimitiveTypeDiff(value, result): Added -> Right=\"{plus.Right}\" Left={plus.Left ?? "null"}; Deleted -> Left=\"{minus.Left}\" Right={minus.Right ?? "null"}");
        }
    }
}
