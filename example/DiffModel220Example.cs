/*
 * Demonstrates the ODX 2.2.0 diff model on a hand-built OdxDiff over two VOdx roots whose flash
 * lists differ by one identical, one renamed and one added flash. The tree is pruned with CleanUp,
 * then walked again and again by one generated walker whose filters and depth change between
 * walks. Walk clears the shared Log, and the walker's hooks append to it through Hook. The same
 * diffs are also passed to a plain model visitor, and link-kind, choice, inheritance and
 * primitive-diff answers are printed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Vector.DiffModel220;
using Vector.ODXToolset.ODX220Model;

namespace Example
{
    /// <summary>
    /// Vector.DiffModel220: a diff tree over two small ODX 2.2.0 models, pruned, walked, filtered and read.
    /// </summary>
    public static class DiffModel220Example
    {
        /// <summary>
        /// Shared by Hook and Walk; it holds only the most recent walk.
        /// </summary>
        static readonly List<string> Log = new List<string>();

        public static void Run()
        {
            Console.WriteLine("== 002 DiffModel220");
            // Left model: flashes A and B. Right model: A, B renamed to B2, and a new C.
            VOdx left = new VOdx(null), right = new VOdx(null);
            VFlashCollection lc = new VFlashCollection(left), rc = new VFlashCollection(right);
            // lb and rb differ only by short name, and rC has no left counterpart; the diffs below
            // record exactly that.
            VFlash la = Flash(lc, "A"), lb = Flash(lc, "B"), ra = Flash(rc, "A"), rb = Flash(rc, "B2"), rC = Flash(rc, "C");

            var root = new OdxDiff(left, right, DiffResult.Changed);
            root.FlashCollection = new FlashCollectionDiff(lc, rc, DiffResult.Changed);
            // The object initialiser sets ShortName as a typed leaf, so the rename is one changed
            // primitive diff, B->B2.
            var same = new FlashDiff(la, ra, DiffResult.Identical) { ShortName = new PrimitiveTypeDiff<string>("A", "A", DiffResult.Identical) };
            var renamed = new FlashDiff(lb, rb, DiffResult.Changed) { ShortName = new PrimitiveTypeDiff<string>("B", "B2", DiffResult.Changed) };
            // An added node has no Left, so the printout uses Right ?? Left and shows C for it.
            var added = new FlashDiff(null, rC, DiffResult.Added);
            root.FlashCollection.Flash.AddRange(new OdxElementDiff[] { same, renamed, added });
            // The list holds OdxElementDiff, so each entry is cast back to FlashDiff to reach its
            // model sides.
            Console.WriteLine("tree: " + string.Join(", ", root.FlashCollection.Flash.ConvertAll(f => f.Result + " " + (((FlashDiff)f).Right ?? ((FlashDiff)f).Left).GetShortName())));

            // same and renamed are still held in variables, so the printout can check what CleanUp
            // left on them.
            root.CleanUp();
            Console.WriteLine($"CleanUp: identical Properties null={same.Properties == null}, ShortName null={same.ShortName == null}; changed keeps {renamed.ShortName.Left}->{renamed.ShortName.Right}");

            OdxDiffModelVisitor walker = NewWalker();
            Console.WriteLine($"default walker (MaxDepth {walker.MaxDepth}, Show* off): {Walk(walker, root)}");
            // A chained assignment turns on all three change filters at once.
            walker.ShowAdded = walker.ShowDeleted = walker.ShowChanged = true;
            // int.MaxValue in effect removes the depth limit for this walk.
            walker.MaxDepth = int.MaxValue;
            Console.WriteLine("walk, changes shown: " + Walk(walker, root));
            walker.ShowAdded = false;
            // IsFiltered checks one node against the current filters without walking; with
            // ShowAdded off, only added is affected.
            Console.WriteLine($"ShowChanged only: IsFiltered(added)={walker.IsFiltered(added)}, IsFiltered(renamed)={walker.IsFiltered(renamed)}");
            walker.ShowAdded = true;
            // ShowAdded is turned back on first, so the last two walks differ from the full walk
            // only in depth and skipping.
            walker.MaxDepth = 1;
            Console.WriteLine("MaxDepth 1: " + Walk(walker, root));
            // The flag stays set on this walker, which is not reused after this walk.
            walker.SkipFirstElement = true;
            Console.WriteLine("MaxDepth 1, SkipFirstElement: " + Walk(walker, root));

            var elements = new ElementVisitor();
            added.Accept(elements);
            renamed.Accept(elements);
            // Seen is filled in call order, so index 0 comes from the added flash and index 1 from
            // the renamed one.
            Console.WriteLine("Accept(VOdxElementVisitor): Added gives " + elements.Seen[0] + ", Changed gives " + elements.Seen[1]);

            // Null arguments are enough, since only each link diff's kind answers are printed.
            var links = new ILinkDiff[] { new OdxlinkDiff(null, null), new SnrefDiff(null, null), new SnpathrefDiff(null, null) };
            Console.WriteLine("ILinkDiff: " + string.Join(", ", Array.ConvertAll(links, l => $"{l.GetType().Name} odxlink={l.IsOdxlink()} snref={l.IsSnref()} snpathref={l.IsSnpathref()}")));
            // The ValueLinkDiff's choice answers depend on the link set here, an SNPATHREF diff.
            var valueLink = new ValueLinkDiff(null, null, DiffResult.Changed) { Link = links[2] };
            // Declared as the interface so that the interface's choice methods are the ones
            // called.
            IOutParamIfDiff outParam = new ValueDiff(null, null, DiffResult.Changed);
            Console.WriteLine($"ValueLinkDiff: IsValueSnref={valueLink.IsValueSnref()}, IsValueSnpathref={valueLink.IsValueSnpathref()}; ValueDiff: IsValue={outParam.IsValue()}, IsOutputParam={outParam.IsOutputParam()}");

            foreach (var id in new[] { DiffHelpers.InheritanceDiff.InheritedLocal, DiffHelpers.InheritanceDiff.LocalInherited, DiffHelpers.InheritanceDiff.OverwrittenOverwritten, DiffHelpers.InheritanceDiff.ReferencedLocal })
                Console.WriteLine($"DiffHelpers {id}: inherited={DiffHelpers.IsInherited(id)} overwritten={DiffHelpers.IsOverwritten(id)} referenced={DiffHelpers.IsReferenced(id)} changed={DiffHelpers.InheritanceHasChanged(id)}");

            // One-value constructor: the result chooses the side that is filled, Right for Added
            // and Left for Deleted.
            var p1 = new PrimitiveTypeDiff<uint>(5u, DiffResult.Added);
            var p2 = new PrimitiveTypeDiff<uint>(7u, DiffResult.Deleted);
            // Both values are given, but hasLeft: false marks the left side as absent; the
            // printout reports HasLeft and HasRight.
            var p3 = new PrimitiveTypeDiff<uint>(1u, 2u, DiffResult.Changed, hasLeft: false);
            Console.WriteLine($"PrimitiveTypeDiff: Added Right={p1.Right}; Deleted Left={p2.Left}; (1,2,Changed,hasLeft:false) HasLeft={p3.HasLeft} HasRight={p3.HasRight}");
        }

        /// <summary>
        /// Creates the flash with the collection as parent, names it and adds it, so the list
        /// follows the order of the calls.
        /// </summary>
        static VFlash Flash(VFlashCollection owner, string name)
        {
            var flash = new VFlash(owner);
            flash.SetShortName(name);
            owner.Add(flash);
            return flash;
        }

        static string Walk(OdxDiffModelVisitor walker, OdxDiff root)
        {
            Log.Clear();
            root.Accept(walker);
            return Log.Count == 0 ? "(nothing)" : string.Join(" ", Log);
        }

        /// <summary>
        /// Called by every hook of the walker: logs the entered node (Pre hooks and leaves) with its result.
        /// </summary>
        public static void Hook(string hook, IDiffElement diff)
        {
            // Post hooks are dropped so that each node is logged once, on entry; a hook named
            // PreProcessX with a Changed node logs "X:Changed", and the primitive hook logs
            // "leaf:<result>".
            if (!hook.StartsWith("Post"))
                Log.Add(hook.Replace("PreProcess", "").Replace("VisitPrimitiveType", "leaf") + ":" + diff.Result);
        }

        /// <summary>
        /// The caller's walker: a subclass of OdxDiffModelVisitor whose abstract hooks all call Hook.
        /// </summary>
        static OdxDiffModelVisitor NewWalker()
        {
            // Each call emits a new assembly and type; Run calls it once and changes filters on
            // that one instance.
            TypeBuilder tb = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName("Walker220"), AssemblyBuilderAccess.Run)
                .DefineDynamicModule("Walker220").DefineType("Walker", TypeAttributes.Public, typeof(OdxDiffModelVisitor));
            MethodInfo hook = typeof(DiffModel220Example).GetMethod(nameof(Hook));
            foreach (MethodInfo m in typeof(OdxDiffModelVisitor).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!m.IsAbstract)
                    continue;
                // Clearing Abstract and NewSlot turns each hook into a concrete override of the
                // base slot; the return type is fixed as void.
                MethodBuilder mb = tb.DefineMethod(m.Name, m.Attributes & ~MethodAttributes.Abstract & ~MethodAttributes.NewSlot, typeof(void), null);
                // Non-generic hooks copy only their first parameter type, so this relies on every
                // abstract hook taking a single node, the one Ldarg_1 passes.
                mb.SetParameters(m.IsGenericMethod ? typeof(PrimitiveTypeDiff<>).MakeGenericType(mb.DefineGenericParameters("T")) : m.GetParameters()[0].ParameterType);
                ILGenerator il = mb.GetILGenerator();
                il.Emit(OpCodes.Ldstr, m.Name);
                il.Emit(OpCodes.Ldarg_1);
                il.Emit(OpCodes.Call, hook);
                il.Emit(OpCodes.Ret);
            }
            // CreateType closes the builder, and the default constructor it adds is what Activator
            // calls.
            return (OdxDiffModelVisitor)Activator.CreateInstance(tb.CreateType());
        }

        /// <summary>
        /// A model visitor that notes the short name of each flash it is handed.
        /// </summary>
        class ElementVisitor : VOdxElementVisitor
        {
            public readonly List<string> Seen = new List<string>();

            public override void VisitFlash(VFlash visited)
            {
                Seen.Add(visited.GetShortName());
            }
        }
    }
}
