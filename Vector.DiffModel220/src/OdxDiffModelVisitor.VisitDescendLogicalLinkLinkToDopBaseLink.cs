/*
 * Walks a tree of difference elements, each with a Left and a Right side, in visitor style. For
 * each element type, a Visit method screens the element, runs that type's PreProcess hook, calls
 * the matching Descend method and then runs the PostProcess hook. Each Descend method hands every
 * non-null child in Properties back to this visitor through Accept. All of these methods share
 * four fields as traversal state: mCurDepth, mMaxDepth, mSkipFirstElement and mCurrentType.
 * mCurDepth rises around each hooked element, and children are descended only while it is at most
 * mMaxDepth. mSkipFirstElement lets the first element that passes the checks be descended with no
 * hooks and no depth counting.
 */
namespace Vector.DiffModel220
{
   using System.Collections.Generic;

   /// <summary>
   /// The visitor pattern visitor of the difference model.
   /// </summary>
   public abstract partial class OdxDiffModelVisitor
   {
      #region protected methods

      /// <summary>
      /// Descends into the properties of element LogicalLinkLink.
      /// </summary>
      /// <param name="diff">The difference object that is descended further.</param>
      protected virtual void DescendLogicalLinkLink(LogicalLinkLinkDiff diff)
      {
         // A diff with no Properties collection has no children. Returning here avoids a null
         // dereference in the foreach, and mCurrentType keeps whatever value it already had.
         if (diff.Properties == null)
         {
            return;
         }

         // Children are handed back in the order Properties enumerates its key/value pairs, so
         // that order is also the order in which the hooks of nested elements run.
         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            // This is set before Accept so the child's Visit method and hooks can read the
            // property key the child was reached through. It is written even when the value is
            // null and is not restored after the loop, so afterwards it holds the last key
            // enumerated, not the parent's key.
            mCurrentType = de.Key;

            // A null entry is skipped rather than visited, but its key has already been written to
            // mCurrentType.
            if (de.Value != null)
            {
               // Nested elements are reached only through Accept with this visitor. Null, empty,
               // filter and depth checks all live in the Visit methods, so nothing is checked
               // here.
               de.Value.Accept(this);
            }
         }
      }

      #endregion
      #region visitor interface
      /// <summary>
      /// Screens, hooks and descends one CompuMethod diff. Every Visit method in this class follows
      /// these same steps, each with its own type's hooks and Descend method.
      /// </summary>
      public void VisitCompuMethod(CompuMethodDiff diff)
      {
         // A null argument is ignored, so a caller can pass an unset property without checking it
         // first.
         if (diff == null)
         {
            return;
         }

         // A diff with neither side present carries nothing to compare. It is dropped before
         // filtering, before the hooks and before any change to depth.
         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         // When IsFiltered returns true, the element is neither hooked nor descended, so its whole
         // subtree is left out of the walk.
         if (IsFiltered(diff))
         {
            return;
         }

         // The flag is copied before it is cleared. The PostProcess and decrement branch below
         // needs to know whether this call was the skipped one, and reading mSkipFirstElement
         // there would see the cleared value.
         bool skipped = mSkipFirstElement;
         // Only the first element that passes the checks is skipped. Clearing the flag here means
         // every nested element reached from it gets normal hooks and depth counting.
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            // Depth rises before PreProcess so the hook sees this element's own depth. Example:
            // with mCurDepth at 0 and mMaxDepth at 1, this element runs at depth 1 and is
            // descended; its children run at depth 2, get both hooks, but are not descended.
            ++mCurDepth;

            PreProcessCompuMethod(diff);
         }

         // The limit gates only the descent, not the hooks, so elements one level past mMaxDepth
         // are still pre- and post-processed. A skipped first element leaves mCurDepth unchanged
         // and is descended whenever the current depth is within the limit.
         if (mCurDepth <= mMaxDepth)
         {
            DescendCompuMethod(diff);
         }

         // PostProcess runs after all children have been visited. The decrement restores mCurDepth
         // to its value on entry, which keeps one increment paired with one decrement for every
         // element that is not skipped.
         if (!skipped)
         {
            PostProcessCompuMethod(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Hands each non-null child in Properties back to this visitor, writing its key to
      /// mCurrentType first. Because the method is virtual, a subclass can override which children
      /// of this type are visited, or their order.
      /// </summary>
      protected virtual void DescendCompuMethod(CompuMethodDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Applies the same checks, skip-first logic and depth bookkeeping as VisitCompuMethod, using
      /// the Security hooks and DescendSecurity.
      /// </summary>
      public void VisitSecurity(SecurityDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // If a Security diff is the first element visited while mSkipFirstElement is set, neither
         // PreProcessSecurity nor PostProcessSecurity is called for it, yet its children are still
         // visited.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessSecurity(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendSecurity(diff);
         }

         if (!skipped)
         {
            PostProcessSecurity(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Each property key becomes mCurrentType for its child in turn. An empty Properties
      /// collection visits nothing and leaves mCurrentType unchanged.
      /// </summary>
      protected virtual void DescendSecurity(SecurityDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits an Odx diff with the shared steps. If it is the first element visited while
      /// mSkipFirstElement is set, only its contents are reported through the hooks.
      /// </summary>
      public void VisitOdx(OdxDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         // When both sides are null there is no element to compare, so nothing runs, PreProcessOdx
         // included.
         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessOdx(diff);
         }

         // Example: with mMaxDepth at 0 and mCurDepth starting at 0, a non-skipped Odx diff raises
         // the depth to 1, which exceeds the limit. Only the Odx hooks run and none of its
         // properties are visited.
         if (mCurDepth <= mMaxDepth)
         {
            DescendOdx(diff);
         }

         if (!skipped)
         {
            PostProcessOdx(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each Odx child in Properties order under its own key. Null values and a null
      /// collection are both passed over.
      /// </summary>
      protected virtual void DescendOdx(OdxDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Wraps the FunctionalGroup hooks around the descent. PreProcessFunctionalGroup and
      /// PostProcessFunctionalGroup see the same mCurDepth, because each child visit returns with
      /// the depth as it found it.
      /// </summary>
      public void VisitFunctionalGroup(FunctionalGroupDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessFunctionalGroup(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendFunctionalGroup(diff);
         }

         if (!skipped)
         {
            PostProcessFunctionalGroup(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null FunctionalGroup property after recording its key in mCurrentType.
      /// </summary>
      protected virtual void DescendFunctionalGroup(FunctionalGroupDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Follows the shared steps, running PreProcessWriteDiagCommConnector before the descent and
      /// PostProcessWriteDiagCommConnector after it.
      /// </summary>
      public void VisitWriteDiagCommConnector(WriteDiagCommConnectorDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessWriteDiagCommConnector(diff);
         }

         // Children are entered only while the current depth is within mMaxDepth. The pre-hook
         // above has already run either way.
         if (mCurDepth <= mMaxDepth)
         {
            DescendWriteDiagCommConnector(diff);
         }

         if (!skipped)
         {
            PostProcessWriteDiagCommConnector(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Passes each non-null property of this connector diff to Accept, in enumeration order,
      /// after setting mCurrentType to its key.
      /// </summary>
      protected virtual void DescendWriteDiagCommConnector(WriteDiagCommConnectorDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// A CompanyData diff that is null, empty or filtered is dropped before any depth change, so
      /// mCurDepth stays correct for its siblings.
      /// </summary>
      public void VisitCompanyData(CompanyDataDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessCompanyData(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendCompanyData(diff);
         }

         if (!skipped)
         {
            PostProcessCompanyData(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Descends into CompanyData properties one key at a time. A null value still updates
      /// mCurrentType but is not visited.
      /// </summary>
      protected virtual void DescendCompanyData(CompanyDataDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a NotInheritedTable diff with the shared screening, skip-first and depth handling.
      /// </summary>
      public void VisitNotInheritedTable(NotInheritedTableDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // The flag is taken before it is cleared so the closing branch runs exactly when the
         // opening branch ran, keeping one increment paired with one decrement.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessNotInheritedTable(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendNotInheritedTable(diff);
         }

         if (!skipped)
         {
            PostProcessNotInheritedTable(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Walks the table diff's properties, recording each key in mCurrentType before visiting its
      /// non-null value.
      /// </summary>
      protected virtual void DescendNotInheritedTable(NotInheritedTableDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a FunctionDictionary diff using the same steps, with its own PreProcess and
      /// PostProcess hooks.
      /// </summary>
      public void VisitFunctionDictionary(FunctionDictionaryDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessFunctionDictionary(diff);
         }

         // Example: with mMaxDepth at 2, a dictionary reached at depth 2 is descended, but its
         // children at depth 3 only receive their hooks.
         if (mCurDepth <= mMaxDepth)
         {
            DescendFunctionDictionary(diff);
         }

         if (!skipped)
         {
            PostProcessFunctionDictionary(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Hands each non-null dictionary property back to this visitor, in enumeration order.
      /// </summary>
      protected virtual void DescendFunctionDictionary(FunctionDictionaryDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a Mux diff. Only a diff that is non-null, has at least one side and is not filtered
      /// affects depth or reaches a hook.
      /// </summary>
      public void VisitMux(MuxDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // When this Mux diff is the skipped first element, the hooks are bypassed and mCurDepth
         // is left as it was.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessMux(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendMux(diff);
         }

         if (!skipped)
         {
            PostProcessMux(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Iterates the Mux properties, setting mCurrentType per key before each Accept.
      /// </summary>
      protected virtual void DescendMux(MuxDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a ConfigData diff with the shared steps; the descent depends only on mCurDepth
      /// against mMaxDepth.
      /// </summary>
      public void VisitConfigData(ConfigDataDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessConfigData(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendConfigData(diff);
         }

         // Runs only for a non-skipped element, after every child has been processed and has
         // restored mCurDepth.
         if (!skipped)
         {
            PostProcessConfigData(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null ConfigData child under its property key.
      /// </summary>
      protected virtual void DescendConfigData(ConfigDataDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Applies the shared screening, skip-first handling and depth bookkeeping to an
      /// InternFlashdata diff.
      /// </summary>
      public void VisitInternFlashdata(InternFlashdataDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         // A filtered element never calls PreProcessInternFlashdata, so no
         // PostProcessInternFlashdata call is left unmatched.
         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessInternFlashdata(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendInternFlashdata(diff);
         }

         if (!skipped)
         {
            PostProcessInternFlashdata(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Hands each non-null InternFlashdata property to Accept. An empty collection descends into
      /// nothing.
      /// </summary>
      protected virtual void DescendInternFlashdata(InternFlashdataDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a DiagObjectConnector diff with the shared steps; one side may be null as long as
      /// the other is not.
      /// </summary>
      public void VisitDiagObjectConnector(DiagObjectConnectorDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessDiagObjectConnector(diff);
         }

         // A connector diff past the depth limit still receives both hooks but has none of its
         // properties visited.
         if (mCurDepth <= mMaxDepth)
         {
            DescendDiagObjectConnector(diff);
         }

         if (!skipped)
         {
            PostProcessDiagObjectConnector(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Each connector child is visited only when its value is non-null, with its key in
      /// mCurrentType.
      /// </summary>
      protected virtual void DescendDiagObjectConnector(DiagObjectConnectorDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a RelatedDiagCommRef diff through the common check, hook and descend sequence.
      /// </summary>
      public void VisitRelatedDiagCommRef(RelatedDiagCommRefDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // Like every Visit method, this clears mSkipFirstElement at most once, so only one
         // element per walk bypasses its hooks.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessRelatedDiagCommRef(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendRelatedDiagCommRef(diff);
         }

         if (!skipped)
         {
            PostProcessRelatedDiagCommRef(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null property of the reference diff, setting mCurrentType to its key
      /// first.
      /// </summary>
      protected virtual void DescendRelatedDiagCommRef(RelatedDiagCommRefDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a Mem diff. The pre-hook runs at the incremented depth, and the post-hook runs
      /// before the decrement.
      /// </summary>
      public void VisitMem(MemDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessMem(diff);
         }

         // Descent happens only while mCurDepth is at most mMaxDepth; at equality this element's
         // children are still visited.
         if (mCurDepth <= mMaxDepth)
         {
            DescendMem(diff);
         }

         if (!skipped)
         {
            PostProcessMem(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Passes each non-null Mem property to Accept, in enumeration order.
      /// </summary>
      protected virtual void DescendMem(MemDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits an AddrdefPhysSegment diff with the shared screening and depth handling.
      /// </summary>
      public void VisitAddrdefPhysSegment(AddrdefPhysSegmentDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // The skipped state is held in a local because nested visits may run between the opening
         // and closing branches.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessAddrdefPhysSegment(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendAddrdefPhysSegment(diff);
         }

         if (!skipped)
         {
            PostProcessAddrdefPhysSegment(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Descends into each non-null segment property under its key.
      /// </summary>
      protected virtual void DescendAddrdefPhysSegment(AddrdefPhysSegmentDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a SizedefFilter diff; IsFiltered applies to it like any other element.
      /// </summary>
      public void VisitSizedefFilter(SizedefFilterDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessSizedefFilter(diff);
         }

         // Children are visited only within the depth limit; the hook pair brackets this check.
         if (mCurDepth <= mMaxDepth)
         {
            DescendSizedefFilter(diff);
         }

         if (!skipped)
         {
            PostProcessSizedefFilter(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Iterates SizedefFilter properties and visits every non-null value.
      /// </summary>
      protected virtual void DescendSizedefFilter(SizedefFilterDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a BaseVariantLink diff with the shared checks, skip-first logic and depth
      /// bookkeeping.
      /// </summary>
      public void VisitBaseVariantLink(BaseVariantLinkDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessBaseVariantLink(diff);
         }

         // Example: with mCurDepth at 3 after the increment and mMaxDepth at 3, the link's
         // properties are visited; at mMaxDepth 2 they would not be.
         if (mCurDepth <= mMaxDepth)
         {
            DescendBaseVariantLink(diff);
         }

         if (!skipped)
         {
            PostProcessBaseVariantLink(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null link property, recording its key in mCurrentType.
      /// </summary>
      protected virtual void DescendBaseVariantLink(BaseVariantLinkDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a GlobalNegResponseLink diff, wrapping its hooks around a depth-limited descent.
      /// </summary>
      public void VisitGlobalNegResponseLink(GlobalNegResponseLinkDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessGlobalNegResponseLink(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendGlobalNegResponseLink(diff);
         }

         // The post-hook and decrement are tied to the same condition as the increment, so
         // mCurDepth returns to its entry value.
         if (!skipped)
         {
            PostProcessGlobalNegResponseLink(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits the link's non-null properties in enumeration order under their keys.
      /// </summary>
      protected virtual void DescendGlobalNegResponseLink(GlobalNegResponseLinkDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a StateChart diff with the shared steps.
      /// </summary>
      public void VisitStateChart(StateChartDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // If this chart diff is the first element visited with the flag set, it is descended
         // without hooks and at the unchanged depth.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessStateChart(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendStateChart(diff);
         }

         if (!skipped)
         {
            PostProcessStateChart(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Passes each non-null StateChart property back to this visitor.
      /// </summary>
      protected virtual void DescendStateChart(StateChartDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a Request diff; a request with only a Left or only a Right side still passes the
      /// empty check.
      /// </summary>
      public void VisitRequest(RequestDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessRequest(diff);
         }

         // The request's properties are visited only while within mMaxDepth.
         if (mCurDepth <= mMaxDepth)
         {
            DescendRequest(diff);
         }

         if (!skipped)
         {
            PostProcessRequest(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null Request property after setting mCurrentType to its key.
      /// </summary>
      protected virtual void DescendRequest(RequestDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a Protocol diff through the shared screening, hook and descend sequence.
      /// </summary>
      public void VisitProtocol(ProtocolDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessProtocol(diff);
         }

         // A Protocol diff beyond the limit gets its hooks but no descent.
         if (mCurDepth <= mMaxDepth)
         {
            DescendProtocol(diff);
         }

         if (!skipped)
         {
            PostProcessProtocol(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Iterates the Protocol properties; null values are skipped but their keys still reach
      /// mCurrentType.
      /// </summary>
      protected virtual void DescendProtocol(ProtocolDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a GlobalNegResponse diff with the common steps and its own hook pair.
      /// </summary>
      public void VisitGlobalNegResponse(GlobalNegResponseDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // The copy of mSkipFirstElement decides both hook branches for this call.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessGlobalNegResponse(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendGlobalNegResponse(diff);
         }

         if (!skipped)
         {
            PostProcessGlobalNegResponse(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Hands each non-null GlobalNegResponse property back to this visitor.
      /// </summary>
      protected virtual void DescendGlobalNegResponse(GlobalNegResponseDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a Datafile diff; returns early on null, on both sides being null, or on IsFiltered.
      /// </summary>
      public void VisitDatafile(DatafileDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessDatafile(diff);
         }

         // Descent is gated by mMaxDepth, while the hooks around it are not.
         if (mCurDepth <= mMaxDepth)
         {
            DescendDatafile(diff);
         }

         if (!skipped)
         {
            PostProcessDatafile(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null Datafile property under its key.
      /// </summary>
      protected virtual void DescendDatafile(DatafileDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a ParamLengthInfoType diff with the shared skip-first and depth handling.
      /// </summary>
      public void VisitParamLengthInfoType(ParamLengthInfoTypeDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessParamLengthInfoType(diff);
         }

         // Example: a non-skipped element whose parent ran at depth 1, with mMaxDepth at 1, runs
         // at depth 2, so it gets its hooks but is not descended.
         if (mCurDepth <= mMaxDepth)
         {
            DescendParamLengthInfoType(diff);
         }

         if (!skipped)
         {
            PostProcessParamLengthInfoType(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Passes each non-null property of this length info diff to Accept.
      /// </summary>
      protected virtual void DescendParamLengthInfoType(ParamLengthInfoTypeDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a DetermineNumberOfItems diff with the common check, hook and descend sequence.
      /// </summary>
      public void VisitDetermineNumberOfItems(DetermineNumberOfItemsDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessDetermineNumberOfItems(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendDetermineNumberOfItems(diff);
         }

         // Pairs with the increment above; a skipped element changes neither the hooks nor the
         // depth.
         if (!skipped)
         {
            PostProcessDetermineNumberOfItems(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits non-null properties one key at a time, in enumeration order.
      /// </summary>
      protected virtual void DescendDetermineNumberOfItems(DetermineNumberOfItemsDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a DataRecord diff with the shared steps.
      /// </summary>
      public void VisitDataRecord(DataRecordDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessDataRecord(diff);
         }

         // Records are descended only within the depth limit.
         if (mCurDepth <= mMaxDepth)
         {
            DescendDataRecord(diff);
         }

         if (!skipped)
         {
            PostProcessDataRecord(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Hands each non-null DataRecord property back to this visitor under its key.
      /// </summary>
      protected virtual void DescendDataRecord(DataRecordDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a ComplexValue diff; nested values reached from it go through their own Visit
      /// methods by way of Accept.
      /// </summary>
      public void VisitComplexValue(ComplexValueDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessComplexValue(diff);
         }

         // The descent below is skipped once mCurDepth exceeds mMaxDepth, so deep nesting ends
         // here.
         if (mCurDepth <= mMaxDepth)
         {
            DescendComplexValue(diff);
         }

         if (!skipped)
         {
            PostProcessComplexValue(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null ComplexValue property, setting mCurrentType first.
      /// </summary>
      protected virtual void DescendComplexValue(ComplexValueDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a RelatedDoc diff with the shared screening and depth bookkeeping.
      /// </summary>
      public void VisitRelatedDoc(RelatedDocDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // The first element to pass the checks, whichever its type, consumes the flag; here that
         // can be a RelatedDoc diff.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessRelatedDoc(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendRelatedDoc(diff);
         }

         if (!skipped)
         {
            PostProcessRelatedDoc(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Iterates RelatedDoc properties and visits each non-null value.
      /// </summary>
      protected virtual void DescendRelatedDoc(RelatedDocDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a DiagLayerContainer diff with the shared steps; a container deeper than mMaxDepth
      /// is hooked but not opened.
      /// </summary>
      public void VisitDiagLayerContainer(DiagLayerContainerDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // When the container is the skipped first element, its layers are visited at the
         // unchanged depth without container hooks.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessDiagLayerContainer(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendDiagLayerContainer(diff);
         }

         if (!skipped)
         {
            PostProcessDiagLayerContainer(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Hands each non-null container property back to this visitor in enumeration order.
      /// </summary>
      protected virtual void DescendDiagLayerContainer(DiagLayerContainerDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a StructureLink diff through the common sequence.
      /// </summary>
      public void VisitStructureLink(StructureLinkDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessStructureLink(diff);
         }

         // Properties are visited only while the link's depth is within mMaxDepth.
         if (mCurDepth <= mMaxDepth)
         {
            DescendStructureLink(diff);
         }

         if (!skipped)
         {
            PostProcessStructureLink(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Visits each non-null StructureLink property under its key.
      /// </summary>
      protected virtual void DescendStructureLink(StructureLinkDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits an InputParam diff with the shared screening, hooks and depth limit.
      /// </summary>
      public void VisitInputParam(InputParamDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         // The same one-time skip applies here as in every Visit method of this class.
         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessInputParam(diff);
         }

         if (mCurDepth <= mMaxDepth)
         {
            DescendInputParam(diff);
         }

         if (!skipped)
         {
            PostProcessInputParam(diff);
            --mCurDepth;
         }
      }

      /// <summary>
      /// Passes each non-null InputParam property to Accept after recording its key.
      /// </summary>
      protected virtual void DescendInputParam(InputParamDiff diff)
      {
         if (diff.Properties == null)
         {
            return;
         }

         foreach (KeyValuePair<string, IDiffElement> de in diff.Properties)
         {
            mCurrentType = de.Key;

            if (de.Value != null)
            {
               de.Value.Accept(this);
            }
         }
      }
      /// <summary>
      /// Visits a DopBaseLink diff with the shared steps, delegating the descent to
      /// DescendDopBaseLink.
      /// </summary>
      public void VisitDopBaseLink(DopBaseLinkDiff diff)
      {
         if (diff == null)
         {
            return;
         }

         if (diff.Left == null && diff.Right == null)
         {
            return;
         }

         if (IsFiltered(diff))
         {
            return;
         }

         bool skipped = mSkipFirstElement;
         if (mSkipFirstElement)
         {
            mSkipFirstElement = false;
         }
         else
         {
            ++mCurDepth;

            PreProcessDopBaseLink(diff);
         }

         // DescendDopBaseLink is called only within the depth limit.
         if (mCurDepth <= mMaxDepth)
         {
            DescendDopBaseLink(diff);
         }

         // This is the closing step of the pattern: the post-hook, then the decrement, both only
         // for a non-skipped call, leaving mCurDepth as it was on entry.
         if (!skipped)
         {
            PostProcessDopBaseLink(diff);
            --mCurDepth;
         }
      }
      #endregion
   }
}
