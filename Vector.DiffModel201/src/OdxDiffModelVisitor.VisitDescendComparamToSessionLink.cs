/*
 * Walks a tree of diff elements, each holding a Left and a Right side, and applies the same
 * traversal rules to every element kind listed here. Each public Visit method drops null diffs,
 * diffs with neither side, and diffs rejected by IsFiltered. It then brackets the element with its
 * PreProcess and PostProcess hooks while mCurDepth is raised by one, and calls the matching
 * virtual Descend method only while that depth is within mMaxDepth. Each Descend method walks the
 * diff's Properties, stores each property name in mCurrentType, and hands every non-null child
 * this visitor through Accept. The fields mSkipFirstElement, mCurDepth, mMaxDepth and mCurrentType
 * are shared by all these methods, so their values carry from one element to the next. The first
 * diff handled while mSkipFirstElement is set counts as no level and gets no hooks; only its
 * children do.
 */
using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Implementation of the visitor concept for the ODX Diff Model V2.0.1
    /// </summary>
    public abstract partial class OdxDiffModelVisitor
    { 

        ///<summary>
        ///Visit-Method for ComparamDiff-Elements
        ///</summary>
        public void VisitComparam(ComparamDiff diff)
        {
            // A null diff returns at once, before the skip flag or the depth is touched, so it
            // neither uses up the first-element skip nor shifts the level of later elements.
            if (diff == null)
            {
                return;
            }

            // A diff with neither side has nothing to compare; it is dropped before IsFiltered is
            // asked, so the filter only ever receives diffs with at least one side.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // A filtered diff is skipped together with its whole subtree, and no hook runs for it;
            // because this happens before mSkipFirstElement is read, a filtered element leaves the
            // flag set and the next unfiltered element becomes the first.
            if (IsFiltered(diff))
            {
                return;
            }
            
            // The flag is copied before the branch below clears it; the end of the method needs to
            // know whether this call raised the depth, and reading the field there would always
            // give false and run PostProcess and a decrement without a matching increment.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // The increment comes before PreProcess so the hook sees this element's own level;
                // with mCurDepth at 0 on entry, a non-first Comparam is processed at level 1.
                mCurDepth++;
                PreProcessComparam(diff);
            }

            // The comparison is inclusive: with mMaxDepth 2, an element at level 2 still has its
            // children visited, and those children get their hooks at level 3 but are not
            // descended further.
            if (mCurDepth <= mMaxDepth)
            {
                DescendComparam(diff);
            }

            // PostProcess runs before the decrement, so it sees the same level PreProcess saw, and
            // each PreProcess here is paired with a PostProcess for the same diff.
            if (!isFirst)
            {
                PostProcessComparam(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for ComparamDiff-Elements
        ///</summary>
        protected virtual void DescendComparam(ComparamDiff diff)
        {
            // With no Properties there are no children; the calling Visit method still runs its
            // PostProcess and restores the depth after this returns.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // The property name is stored before the child is handed over, so code run while
                // that child is handled can read under which property it was reached; it is stored
                // even when the value is null.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    // Nested Descend calls overwrite mCurrentType, so after a child returns the
                    // field may hold a key from deeper in its subtree until the next iteration
                    // sets it again.
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for NotInheritedDiagCommDiff-Elements
        ///</summary>
        public void VisitNotInheritedDiagComm(NotInheritedDiagCommDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // When this is the first diff seen with mSkipFirstElement set, isFirst is true: the
            // flag is cleared, the depth stays as it is and neither hook runs, so the element
            // serves only as a container. Starting from mCurDepth 0, its children are then
            // processed at level 1.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessNotInheritedDiagComm(diff);
            }

            // For a skipped first element the test compares the unchanged depth, so with mCurDepth
            // 0 its children are visited whenever mMaxDepth is 0 or more; a negative mMaxDepth
            // visits nothing below it.
            if (mCurDepth <= mMaxDepth)
            {
                DescendNotInheritedDiagComm(diff);
            }

            if (!isFirst)
            {
                PostProcessNotInheritedDiagComm(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for NotInheritedDiagCommDiff-Elements
        ///</summary>
        protected virtual void DescendNotInheritedDiagComm(NotInheritedDiagCommDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            // Children are taken in the order Properties enumerates them, and each child's whole
            // subtree, hooks included, is finished before the next entry is read.
            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for NotInheritedVariableDiff-Elements
        ///</summary>
        public void VisitNotInheritedVariable(NotInheritedVariableDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // IsFiltered is consulted before any state changes here, so returning leaves mCurDepth
            // and mSkipFirstElement exactly as they were on entry.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Worked case with mMaxDepth 0 and mCurDepth 0 on a non-first call: the depth
                // rises to 1, PreProcess runs, the check 1 <= 0 fails so nothing below is visited,
                // PostProcess runs and the depth drops back to 0.
                mCurDepth++;
                PreProcessNotInheritedVariable(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendNotInheritedVariable(diff);
            }

            if (!isFirst)
            {
                PostProcessNotInheritedVariable(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for NotInheritedVariableDiff-Elements
        ///</summary>
        protected virtual void DescendNotInheritedVariable(NotInheritedVariableDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                // A null child is passed over without a visit, yet mCurrentType has already been
                // set to its key and keeps it until the next entry or a nested visit overwrites
                // it.
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for FunctClassDiff-Elements
        ///</summary>
        public void VisitFunctClass(FunctClassDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            // mSkipFirstElement is shared by every Visit method in this visitor, so the skip goes
            // to whichever non-empty, unfiltered diff arrives first after the flag is set,
            // whatever its kind.
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFunctClass(diff);
            }

            // When this test fails the FunctClass is still reported through both hooks; only its
            // children are left unvisited.
            if (mCurDepth <= mMaxDepth)
            {
                DescendFunctClass(diff);
            }

            if (!isFirst)
            {
                PostProcessFunctClass(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for FunctClassDiff-Elements
        ///</summary>
        protected virtual void DescendFunctClass(FunctClassDiff diff)
        {
            // Properties is only read here; a diff without it is handled the same as one with no
            // child entries.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for StructureLinkDiff-Elements
        ///</summary>
        public void VisitStructureLink(StructureLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // Only both sides missing ends the visit; one non-null side, Left or Right, is enough
            // for the diff to be processed.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessStructureLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendStructureLink(diff);
            }

            // Skipping this block for the first element mirrors the skipped increment, so in both
            // branches mCurDepth leaves this method with the value it had on entry, given that
            // nested visits restore theirs the same way.
            if (!isFirst)
            {
                PostProcessStructureLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for StructureLinkDiff-Elements
        ///</summary>
        protected virtual void DescendStructureLink(StructureLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // Each entry sets mCurrentType afresh because the previous child's handling may
                // have left a key from its own subtree in the field.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for CompanyDataLinkDiff-Elements
        ///</summary>
        public void VisitCompanyDataLink(CompanyDataLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Example with mCurDepth 3 and mMaxDepth 4: this raises the depth to 4, the
                // inclusive check 4 <= 4 lets the children be visited, and they are processed at
                // level 5 without being descended further.
                mCurDepth++;
                PreProcessCompanyDataLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendCompanyDataLink(diff);
            }

            if (!isFirst)
            {
                // Called while mCurDepth still holds this element's level, so PostProcess and
                // PreProcess observe the same value for the same diff.
                PostProcessCompanyDataLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for CompanyDataLinkDiff-Elements
        ///</summary>
        protected virtual void DescendCompanyDataLink(CompanyDataLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    // The same visitor instance is passed on, so the depth, limit and skip flag in
                    // effect while the child is handled are the fields of this object.
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for EcuVariantDiff-Elements
        ///</summary>
        public void VisitEcuVariant(EcuVariantDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // For a non-first EcuVariant whose child goes through one of these Visit methods,
            // hooks nest like brackets: PreProcessEcuVariant, the child's PreProcess, the child's
            // PostProcess, then PostProcessEcuVariant.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEcuVariant(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // DescendEcuVariant is virtual, so a subclass that replaces it changes which parts
                // of an EcuVariant are walked, while the null, filter and depth rules in this
                // method still apply.
                DescendEcuVariant(diff);
            }

            if (!isFirst)
            {
                PostProcessEcuVariant(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for EcuVariantDiff-Elements
        ///</summary>
        protected virtual void DescendEcuVariant(EcuVariantDiff diff)
        {
            // A missing Properties collection is not an error; the EcuVariant is then a leaf for
            // this walk.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for EcuSharedDataLinkDiff-Elements
        ///</summary>
        public void VisitEcuSharedDataLink(EcuSharedDataLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // Filtering prunes: once this diff is rejected none of its children are offered to the
            // visitor, even ones the filter would accept.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // PreProcess runs only for non-first elements that passed the null, empty and
                // filter tests, and only after the depth has been raised.
                PreProcessEcuSharedDataLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendEcuSharedDataLink(diff);
            }

            if (!isFirst)
            {
                PostProcessEcuSharedDataLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for EcuSharedDataLinkDiff-Elements
        ///</summary>
        protected virtual void DescendEcuSharedDataLink(EcuSharedDataLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // The value recorded is the key of this entry in the parent's Properties, whatever
                // the field's name suggests.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for VehicleConnectorPinDiff-Elements
        ///</summary>
        public void VisitVehicleConnectorPin(VehicleConnectorPinDiff diff)
        {
            // A null argument returns with no state change, like an empty or filtered diff.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // Only one call sees isFirst true; once the flag is cleared below, it stays false for
            // the rest of the walk unless something outside these methods sets it again.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessVehicleConnectorPin(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendVehicleConnectorPin(diff);
            }

            if (!isFirst)
            {
                PostProcessVehicleConnectorPin(diff);
                // The decrement undoes the increment above; both run only when isFirst is false,
                // so the counter stays balanced across siblings.
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for VehicleConnectorPinDiff-Elements
        ///</summary>
        protected virtual void DescendVehicleConnectorPin(VehicleConnectorPinDiff diff)
        {
            // Without Properties the pin has nothing to walk, and the loop below is skipped.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for FunctionalGroupRefDiff-Elements
        ///</summary>
        public void VisitFunctionalGroupRef(FunctionalGroupRefDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // A diff without Left and Right produces no hooks at all, so code in the hooks only
            // meets diffs with content.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFunctionalGroupRef(diff);
            }

            // Example with mMaxDepth 1 and a skipped root at depth 0: a FunctionalGroupRef child
            // rises to 1 and is descended; its own children rise to 2, get their hooks, and stop
            // there since 2 <= 1 fails.
            if (mCurDepth <= mMaxDepth)
            {
                DescendFunctionalGroupRef(diff);
            }

            if (!isFirst)
            {
                PostProcessFunctionalGroupRef(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for FunctionalGroupRefDiff-Elements
        ///</summary>
        protected virtual void DescendFunctionalGroupRef(FunctionalGroupRefDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // mCurrentType is an instance field rather than a parameter, so it reflects the
                // most recent assignment anywhere in the walk.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for NegOutputParamDiff-Elements
        ///</summary>
        public void VisitNegOutputParam(NegOutputParamDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // IsFiltered can read mCurDepth, which at this point still holds the parent's level,
            // not this element's.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // When this diff was reached from a Descend method here, mCurrentType still names
                // the property it came from at the time PreProcess runs.
                PreProcessNegOutputParam(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendNegOutputParam(diff);
            }

            if (!isFirst)
            {
                PostProcessNegOutputParam(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for NegOutputParamDiff-Elements
        ///</summary>
        protected virtual void DescendNegOutputParam(NegOutputParamDiff diff)
        {
            // Returning early still leaves PostProcessNegOutputParam and the depth restore to the
            // calling Visit method.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for GatewayLogicalLinkDiff-Elements
        ///</summary>
        public void VisitGatewayLogicalLink(GatewayLogicalLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // isFirst is local to this call; each nested visit has its own copy, so a child never
            // takes on the root's skipped status.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessGatewayLogicalLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendGatewayLogicalLink(diff);
            }

            if (!isFirst)
            {
                // By the time PostProcess runs, mCurrentType may no longer name the property this
                // diff came from, because walking its children overwrote the field with their
                // keys.
                PostProcessGatewayLogicalLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for GatewayLogicalLinkDiff-Elements
        ///</summary>
        protected virtual void DescendGatewayLogicalLink(GatewayLogicalLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            // The loop reads each entry once; keys and values are used as Properties yields them.
            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for PhysicalTypeDiff-Elements
        ///</summary>
        public void VisitPhysicalType(PhysicalTypeDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // A filtered PhysicalType returns before mSkipFirstElement is read; if the flag was
            // set, it stays set for the next candidate.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Example: entering at mCurDepth 2 gives level 3 for this PhysicalType; its
                // PreProcess sees 3, and its children, if walked, start from 3 and reach 4.
                mCurDepth++;
                PreProcessPhysicalType(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendPhysicalType(diff);
            }

            if (!isFirst)
            {
                PostProcessPhysicalType(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for PhysicalTypeDiff-Elements
        ///</summary>
        protected virtual void DescendPhysicalType(PhysicalTypeDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    // Each child is handled completely inside this call before the loop moves on,
                    // so the walk is depth-first.
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for ScaleConstrDiff-Elements
        ///</summary>
        public void VisitScaleConstr(ScaleConstrDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            // The flag is tested and cleared in one place, so only one diff per setting of the
            // flag is treated as the root.
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessScaleConstr(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // When the check fails DescendScaleConstr is not called at all, so an override of
                // it is never reached for elements beyond the depth limit.
                DescendScaleConstr(diff);
            }

            if (!isFirst)
            {
                PostProcessScaleConstr(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for ScaleConstrDiff-Elements
        ///</summary>
        protected virtual void DescendScaleConstr(ScaleConstrDiff diff)
        {
            // Returning here still leaves the caller to run PostProcessScaleConstr and restore the
            // depth.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for SdgDiff-Elements
        ///</summary>
        public void VisitSdg(SdgDiff diff)
        {
            // A null Sdg is ignored rather than rejected; the walk continues with the caller's
            // next entry.
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // PreProcessSdg is the first point where a subclass sees this Sdg, after the depth
                // already counts it.
                PreProcessSdg(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendSdg(diff);
            }

            if (!isFirst)
            {
                PostProcessSdg(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for SdgDiff-Elements
        ///</summary>
        protected virtual void DescendSdg(SdgDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // mCurrentType holds only the current key, so there is no record here of the
                // property names on the path above this entry.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for SecurityDiff-Elements
        ///</summary>
        public void VisitSecurity(SecurityDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // A diff with neither side never reaches IsFiltered, PreProcessSecurity or
            // PostProcessSecurity.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // The depth counts levels of processed elements: the skipped first element adds
                // nothing, so its children sit one level above the starting value.
                mCurDepth++;
                PreProcessSecurity(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendSecurity(diff);
            }

            if (!isFirst)
            {
                PostProcessSecurity(diff);
                // Restoring mCurDepth here lets the next sibling in the parent's loop start from
                // the same level this Security did.
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for SecurityDiff-Elements
        ///</summary>
        protected virtual void DescendSecurity(SecurityDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for MatchingComponentDiff-Elements
        ///</summary>
        public void VisitMatchingComponent(MatchingComponentDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // Filtering is the last check before any state changes, coming after the null and
            // empty tests.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessMatchingComponent(diff);
            }

            // Example with mMaxDepth 3: a MatchingComponent at level 3 passes 3 <= 3 and its
            // children are processed at level 4; one at level 4 fails and is reported by its hooks
            // alone.
            if (mCurDepth <= mMaxDepth)
            {
                DescendMatchingComponent(diff);
            }

            if (!isFirst)
            {
                PostProcessMatchingComponent(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for MatchingComponentDiff-Elements
        ///</summary>
        protected virtual void DescendMatchingComponent(MatchingComponentDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            // Each entry of Properties is visited in turn; the loop does not stop early for any
            // child.
            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for OwnIdentDiff-Elements
        ///</summary>
        public void VisitOwnIdent(OwnIdentDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // With mSkipFirstElement false, isFirst is false and the increment,
            // PreProcessOwnIdent, PostProcessOwnIdent and decrement all run.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessOwnIdent(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendOwnIdent(diff);
            }

            if (!isFirst)
            {
                // PostProcessOwnIdent depends only on isFirst, not on the depth check, so it runs
                // whether or not the children were visited.
                PostProcessOwnIdent(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for OwnIdentDiff-Elements
        ///</summary>
        protected virtual void DescendOwnIdent(OwnIdentDiff diff)
        {
            // Returns before the loop, so mCurrentType keeps whatever value it had from earlier in
            // the walk.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for VehicleModelDiff-Elements
        ///</summary>
        public void VisitVehicleModel(VehicleModelDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // Checking both sides here keeps empty VehicleModel diffs from being counted as a
            // level.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessVehicleModel(diff);
            }

            // mMaxDepth is only read in these methods, never changed, so the limit is the same for
            // every element of one walk.
            if (mCurDepth <= mMaxDepth)
            {
                DescendVehicleModel(diff);
            }

            if (!isFirst)
            {
                PostProcessVehicleModel(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for VehicleModelDiff-Elements
        ///</summary>
        protected virtual void DescendVehicleModel(VehicleModelDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    // When a VehicleModel is beyond the depth limit this loop does not run, so
                    // none of its entries reach Accept.
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for LogicalLinkLinkDiff-Elements
        ///</summary>
        public void VisitLogicalLinkLink(LogicalLinkLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // A filtered LogicalLinkLink leaves the depth, the skip flag and mCurrentType as they
            // were on entry, as far as this method is concerned.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Example entering at mCurDepth 5 with mMaxDepth 5 and the flag already cleared:
                // the LogicalLinkLink is processed at level 6 and its Properties are not walked
                // because 6 <= 5 is false.
                mCurDepth++;
                PreProcessLogicalLinkLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendLogicalLinkLink(diff);
            }

            if (!isFirst)
            {
                PostProcessLogicalLinkLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for LogicalLinkLinkDiff-Elements
        ///</summary>
        protected virtual void DescendLogicalLinkLink(LogicalLinkLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            // Entries are handled one after another with the shared fields carried over between
            // them.
            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for UnitGroupDiff-Elements
        ///</summary>
        public void VisitUnitGroup(UnitGroupDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            // If this UnitGroup is the first diff, clearing the flag here means every diff visited
            // during its descent takes the non-first path.
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessUnitGroup(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendUnitGroup(diff);
            }

            if (!isFirst)
            {
                // PostProcessUnitGroup receives the same diff object PreProcessUnitGroup received,
                // at the same depth.
                PostProcessUnitGroup(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for UnitGroupDiff-Elements
        ///</summary>
        protected virtual void DescendUnitGroup(UnitGroupDiff diff)
        {
            // An absent Properties collection ends the descent of this UnitGroup without touching
            // mCurrentType.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for StructureDiff-Elements
        ///</summary>
        public void VisitStructure(StructureDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // Both sides being null is the only emptiness test; a Structure with sides but no
            // Properties is still processed and hooked.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessStructure(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // No level is passed down as an argument; children compute theirs by incrementing
                // the shared mCurDepth from this Structure's level.
                DescendStructure(diff);
            }

            if (!isFirst)
            {
                PostProcessStructure(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for StructureDiff-Elements
        ///</summary>
        protected virtual void DescendStructure(StructureDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // The key is written before the null test, so the field changes for every entry,
                // visited or not.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for CompuInverseValueDiff-Elements
        ///</summary>
        public void VisitCompuInverseValue(CompuInverseValueDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // The captured value decides the end of the method even though the field itself may be
            // cleared just below.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessCompuInverseValue(diff);
            }

            // Example with a skipped first CompuInverseValue at depth 1 and mMaxDepth 1: 1 <= 1
            // holds, so its children are visited and processed at level 2, where they are not
            // walked further.
            if (mCurDepth <= mMaxDepth)
            {
                DescendCompuInverseValue(diff);
            }

            if (!isFirst)
            {
                PostProcessCompuInverseValue(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for CompuInverseValueDiff-Elements
        ///</summary>
        protected virtual void DescendCompuInverseValue(CompuInverseValueDiff diff)
        {
            // A diff without Properties contributes its hooks only, if it is not the first
            // element.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for DiagDataDictionarySpecDiff-Elements
        ///</summary>
        public void VisitDiagDataDictionarySpec(DiagDataDictionarySpecDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // Rejected diffs end the call here, so PreProcessDiagDataDictionarySpec is never
            // invoked for them.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                // PreProcess sees mCurDepth already including this element; a hook that records
                // depth gets 1 for a direct child of a skipped root entered at 0.
                PreProcessDiagDataDictionarySpec(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendDiagDataDictionarySpec(diff);
            }

            if (!isFirst)
            {
                PostProcessDiagDataDictionarySpec(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for DiagDataDictionarySpecDiff-Elements
        ///</summary>
        protected virtual void DescendDiagDataDictionarySpec(DiagDataDictionarySpecDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            // Each child's handling, including any changes it makes to shared fields, is complete
            // before the next entry is read.
            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for EnvDataDescLinkDiff-Elements
        ///</summary>
        public void VisitEnvDataDescLink(EnvDataDescLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // If this EnvDataDescLink is the first element, isFirst remains true for the whole
            // call, even though the field is false during its descent.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessEnvDataDescLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendEnvDataDescLink(diff);
            }

            if (!isFirst)
            {
                // PostProcess runs before the depth drops, matching PreProcess at the same level.
                PostProcessEnvDataDescLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for EnvDataDescLinkDiff-Elements
        ///</summary>
        protected virtual void DescendEnvDataDescLink(EnvDataDescLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // Children see the key under which they appear here, as long as nothing in their
                // own handling overwrites it first.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for CaseDiff-Elements
        ///</summary>
        public void VisitCase(CaseDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // A Case diff rejected by the filter does not count toward depth and takes its subtree
            // with it.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessCase(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The descent is the only step guarded by the depth limit; the hooks around it are
                // guarded only by isFirst.
                DescendCase(diff);
            }

            if (!isFirst)
            {
                PostProcessCase(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for CaseDiff-Elements
        ///</summary>
        protected virtual void DescendCase(CaseDiff diff)
        {
            // No Properties means the loop is skipped and the Case is a leaf for this walk.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for OutputParamDiff-Elements
        ///</summary>
        public void VisitOutputParam(OutputParamDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // Having one side is enough: a diff with Left set and Right null, or the reverse,
            // continues past this point.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Example entering at mCurDepth 1 with mMaxDepth 2: the OutputParam is at level 2,
                // 2 <= 2 holds, and its children are processed at level 3 but not walked.
                mCurDepth++;
                PreProcessOutputParam(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendOutputParam(diff);
            }

            if (!isFirst)
            {
                PostProcessOutputParam(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for OutputParamDiff-Elements
        ///</summary>
        protected virtual void DescendOutputParam(OutputParamDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    // The child is only handed over when its value is non-null; null values are
                    // skipped after their key is recorded.
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for MatchingRequestParamDiff-Elements
        ///</summary>
        public void VisitMatchingRequestParam(MatchingRequestParamDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // A MatchingRequestParam can be the first element; then it is neither counted nor
            // hooked, and only its children are.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessMatchingRequestParam(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                // The virtual DescendMatchingRequestParam is reached only when the current level
                // is at most mMaxDepth.
                DescendMatchingRequestParam(diff);
            }

            if (!isFirst)
            {
                PostProcessMatchingRequestParam(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for MatchingRequestParamDiff-Elements
        ///</summary>
        protected virtual void DescendMatchingRequestParam(MatchingRequestParamDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // The key stays in mCurrentType after the loop ends, so the last entry's name, or
                // a nested one, is what the caller sees afterwards.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for FlashdataLinkDiff-Elements
        ///</summary>
        public void VisitFlashdataLink(FlashdataLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // Returns before any hook or depth change, so a filtered FlashdataLink costs nothing
            // beyond the IsFiltered call.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessFlashdataLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendFlashdataLink(diff);
            }

            if (!isFirst)
            {
                // This and the decrement below always run together, and only for a diff that was
                // counted as a level.
                PostProcessFlashdataLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for FlashdataLinkDiff-Elements
        ///</summary>
        protected virtual void DescendFlashdataLink(FlashdataLinkDiff diff)
        {
            // Properties being null is handled here so the loop below never enumerates a missing
            // collection.
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for ModelYearDiff-Elements
        ///</summary>
        public void VisitModelYear(ModelYearDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            // A ModelYear diff with neither side is dropped before the skip flag is read, so it
            // cannot be taken as the first element.
            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // The depth rises before PreProcessModelYear, so the first level below a skipped
                // root is the starting depth plus one.
                mCurDepth++;
                PreProcessModelYear(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendModelYear(diff);
            }

            if (!isFirst)
            {
                PostProcessModelYear(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for ModelYearDiff-Elements
        ///</summary>
        protected virtual void DescendModelYear(ModelYearDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                mCurrentType = entry.Key;
                // The child's handling may change mCurDepth temporarily, but nested visits restore
                // it, so each entry starts from this ModelYear's level.
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for PhysicalDimensionDiff-Elements
        ///</summary>
        public void VisitPhysicalDimension(PhysicalDimensionDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            if (IsFiltered(diff))
            {
                return;
            }
            
            // Capturing the flag makes the start and the end of this call agree on whether the
            // PhysicalDimension counts as a level.
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                mCurDepth++;
                PreProcessPhysicalDimension(diff);
            }

            // Example with mMaxDepth 0 and a skipped first PhysicalDimension at depth 0: 0 <= 0
            // holds, so its children are processed at level 1 and none of them is walked.
            if (mCurDepth <= mMaxDepth)
            {
                DescendPhysicalDimension(diff);
            }

            if (!isFirst)
            {
                PostProcessPhysicalDimension(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for PhysicalDimensionDiff-Elements
        ///</summary>
        protected virtual void DescendPhysicalDimension(PhysicalDimensionDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // Each entry's key replaces the previous one; nothing here restores an earlier
                // value after the child returns.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

        ///<summary>
        ///Visit-Method for SessionLinkDiff-Elements
        ///</summary>
        public void VisitSessionLink(SessionLinkDiff diff)
        {
            if (diff == null)
            {
                return;
            }

            if ((diff.Left == null) && (diff.Right == null))
            {
                return;
            }

            // As with the other kinds, a filtered SessionLink leaves the skip flag untouched, so
            // it stays available for the next diff.
            if (IsFiltered(diff))
            {
                return;
            }
            
            bool isFirst = mSkipFirstElement;
            
            if (mSkipFirstElement)
            {
                mSkipFirstElement = false;
            }
            else
            {
                // Example entering at mCurDepth 4: the SessionLink is processed at level 4 plus
                // one, that is 5, and the comparison below uses 5.
                mCurDepth++;
                PreProcessSessionLink(diff);
            }

            if (mCurDepth <= mMaxDepth)
            {
                DescendSessionLink(diff);
            }

            if (!isFirst)
            {
                // PostProcessSessionLink runs for every counted SessionLink, whether its children
                // were visited or cut off by the depth limit.
                PostProcessSessionLink(diff);
                mCurDepth--;
            }
        }

        ///<summary>
        ///Descend-Method for SessionLinkDiff-Elements
        ///</summary>
        protected virtual void DescendSessionLink(SessionLinkDiff diff)
        {
            if (diff.Properties == null)
            {
                return;
            }

            foreach (KeyValuePair<String, IDiffElement> entry in diff.Properties)
            {
                // The property name is set before the null check and before Accept, so it is what
                // the child sees first when its handling starts.
                mCurrentType = entry.Key;
                if (entry.Value != null)
                {
                    entry.Value.Accept(this);
                }
            }
        }

    }
}
