
/*
 * Walks a tree of diff objects, one kind of element at a time: most kinds here have a public Visit
 * method paired with a protected virtual Descend method, and both have the same shape for every
 * kind. Visit drops null diffs, diffs with neither a Left nor a Right side, and filtered diffs. It
 * then wraps the descent in PreProcess and PostProcess hooks and tracks nesting in mCurDepth.
 * Descend loops over the diff's Properties, stores each key in mCurrentType and hands the visitor
 * to each non-null child through Accept, which is how the walk recurses. All methods share the
 * fields mSkipFirstElement, mCurDepth, mMaxDepth and mCurrentType, so calls on one visitor
 * instance must not overlap.
 */
namespace Vector.DiffModel201
{
	// generated class
	public abstract partial class OdxDiffModelVisitor
	{
		/// <summary>
		/// Children are walked in the order the Properties collection enumerates them. An override
		/// can reorder, prune or wrap this loop without touching the depth bookkeeping, because the
		/// calling Visit method already handles that.
		/// </summary>
		protected virtual void DescendEcuProxyLink(EcuProxyLinkDiff diff)
		{
			// A diff without a Properties collection is treated as a leaf, the same as an empty
			// collection: no child is visited and mCurrentType keeps its earlier value.
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				// The key is stored before Accept so the child's PreProcess hook can see which
				// property it was reached through. It is not restored afterwards, so when the loop
				// ends it still holds the last key.
				mCurrentType = childDiff.Key;
				// Null entries are skipped, so a property that has a key but no diff object adds
				// nothing to the walk.
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Screens the diff, optionally counts and pre-processes it, visits its properties while
		/// within mMaxDepth, then post-processes and uncounts it. The same sequence is repeated for
		/// every kind below.
		/// </summary>
		public void VisitVariableGroupLink(VariableGroupLinkDiff diff)
		{
			// A null diff returns before any field is touched, so mCurDepth stays balanced.
			if (diff == null)
			{
				return;
			}
			
			// With neither side present there is nothing to compare. The node and its whole
			// subtree are dropped without calling any hook.
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			// The filter runs before mSkipFirstElement is read. If the first node reached is
			// filtered out, the flag stays set and is consumed by the next node that passes.
			if (IsFiltered(diff)) return;
			
			// The flag is copied because it is cleared just below. The copy later decides whether
			// this call owes a PostProcess and a decrement, which keeps PreProcess with
			// PostProcess and ++ with -- paired.
			var tempSkipFirstElement = mSkipFirstElement;
			// The node taking this branch is neither counted nor pre-processed, but its children
			// are still visited. A root walked this way acts as an invisible container whose
			// children start at the caller's depth.
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				// Depth is raised before PreProcess so the hook sees this node's own level.
				// Example: starting from mCurDepth 0, a root gets 1 and its children get 2.
				mCurDepth++;
				PreProcessVariableGroupLink(diff);
			}
				
			// The limit is checked after PreProcess, so a hook that changes mCurDepth or mMaxDepth
			// decides whether this node descends. Example with mMaxDepth 2 starting at 0: the root
			// (1) and its children (2) descend, while grandchildren (3) get both hooks but their
			// own properties are never visited.
			if(mCurDepth <= mMaxDepth)
			{
				DescendVariableGroupLink(diff);	
			}
				
			// PostProcess runs after every child has finished, and the decrement returns mCurDepth
			// to its value on entry, so the next sibling starts at the same level.
			if(!tempSkipFirstElement)
			{
				PostProcessVariableGroupLink(diff);
				mCurDepth--;
			}
		}
		
		/// <summary>
		/// Protected and virtual, unlike the public non-virtual Visit, so a subclass can change
		/// which VariableGroupLink children are walked but not the screening or the depth counting.
		/// </summary>
		protected virtual void DescendVariableGroupLink(VariableGroupLinkDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Hooks nest with the tree: for a DefaultCase with one child the calls run
		/// PreProcess(parent), PreProcess(child), PostProcess(child), PostProcess(parent).
		/// </summary>
		public void VisitDefaultCase(DefaultCaseDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDefaultCase(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendDefaultCase(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessDefaultCase(diff);
				mCurDepth--;
			}
		}
		
		/// <summary>
		/// An empty Properties collection runs the loop zero times, just as a null one returns at
		/// once.
		/// </summary>
		protected virtual void DescendDefaultCase(DefaultCaseDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// If mSkipFirstElement is set on entry, the IdentDesc is walked without being counted:
		/// mCurDepth is unchanged and neither hook runs, yet its properties are still visited.
		/// </summary>
		public void VisitIdentDesc(IdentDescDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessIdentDesc(diff);
			}
				
			// The comparison uses mCurDepth after any increment. Example: with mCurDepth 0 and
			// mMaxDepth 0, a skipped first IdentDesc still descends (0 <= 0), while a counted one
			// is raised to 1 and does not.
			if(mCurDepth <= mMaxDepth)
			{
				DescendIdentDesc(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessIdentDesc(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendIdentDesc(IdentDescDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// An empty diff does not consume mSkipFirstElement either, because it returns before the
		/// flag is read.
		/// </summary>
		public void VisitPhysicalVehicleLinkLink(PhysicalVehicleLinkLinkDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessPhysicalVehicleLinkLink(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendPhysicalVehicleLinkLink(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessPhysicalVehicleLinkLink(diff);
				mCurDepth--;
			}
		}
		
		/// <summary>
		/// PreProcess of a child sees the key its parent stored in mCurrentType. By the time the
		/// child's PostProcess runs, its own descendants may have overwritten that key.
		/// </summary>
		protected virtual void DescendPhysicalVehicleLinkLink(PhysicalVehicleLinkLinkDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// A StandardLengthType with only one side set still passes the emptiness check. Only the
		/// case where both Left and Right are null is dropped.
		/// </summary>
		public void VisitStandardLengthType(StandardLengthTypeDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessStandardLengthType(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendStandardLengthType(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessStandardLengthType(diff);
				mCurDepth--;
			}
		}
		
		/// <summary>
		/// A diff object reachable through two properties is visited once for each path, because
		/// nothing records which nodes were already seen.
		/// </summary>
		protected virtual void DescendStandardLengthType(StandardLengthTypeDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Each early return happens before any field changes, so a rejected AddrdefFilter leaves
		/// mCurDepth, mSkipFirstElement and mCurrentType exactly as the caller set them.
		/// </summary>
		public void VisitAddrdefFilter(AddrdefFilterDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessAddrdefFilter(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendAddrdefFilter(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessAddrdefFilter(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendAddrdefFilter(AddrdefFilterDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Nodes beyond the depth limit are still reached once, because their parent at mMaxDepth
		/// descends. Nodes below them are never reached, which bounds recursion at about mMaxDepth
		/// plus one counted levels.
		/// </summary>
		public void VisitEcuVariantPattern(EcuVariantPatternDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuVariantPattern(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendEcuVariantPattern(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessEcuVariantPattern(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendEcuVariantPattern(EcuVariantPatternDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Both SwitchKey hooks depend on the same saved flag, so a SwitchKey that is pre-processed
		/// is also post-processed once its descent returns.
		/// </summary>
		public void VisitSwitchKey(SwitchKeyDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSwitchKey(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendSwitchKey(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessSwitchKey(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendSwitchKey(SwitchKeyDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// A NegResponseLink past mMaxDepth is still pre- and post-processed. Only its children are
		/// cut off.
		/// </summary>
		public void VisitNegResponseLink(NegResponseLinkDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessNegResponseLink(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendNegResponseLink(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessNegResponseLink(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendNegResponseLink(NegResponseLinkDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// mSkipFirstElement is cleared by whichever Visit method passes screening first, whatever
		/// its kind. Later Modification nodes are counted normally.
		/// </summary>
		public void VisitModification(ModificationDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessModification(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendModification(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessModification(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendModification(ModificationDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// PostProcessVt runs before the decrement, so it sees the same mCurDepth that PreProcessVt
		/// saw.
		/// </summary>
		public void VisitVt(VtDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessVt(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendVt(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessVt(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendVt(VtDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// mCurDepth counts only counted ancestors. Example: under a skipped root, a TableKey child
		/// is raised from 0 to 1, not to 2.
		/// </summary>
		public void VisitTableKey(TableKeyDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessTableKey(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendTableKey(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessTableKey(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendTableKey(TableKeyDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// The filter applies to the LinkComparamRef and its whole subtree at once, because a
		/// filtered node never reaches DescendLinkComparamRef.
		/// </summary>
		public void VisitLinkComparamRef(LinkComparamRefDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessLinkComparamRef(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendLinkComparamRef(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessLinkComparamRef(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendLinkComparamRef(LinkComparamRefDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence as above for Sd; its hooks are PreProcessSd and PostProcessSd.
		/// </summary>
		public void VisitSd(SdDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSd(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendSd(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessSd(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendSd(SdDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// A SizedefPhysSegment with both sides null is treated as absent, even if its Properties
		/// collection has entries.
		/// </summary>
		public void VisitSizedefPhysSegment(SizedefPhysSegmentDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSizedefPhysSegment(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendSizedefPhysSegment(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessSizedefPhysSegment(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendSizedefPhysSegment(SizedefPhysSegmentDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// The order matters for EcuProxy as for the others: count, then PreProcess, then the depth
		/// test, then descent, then PostProcess, then uncount.
		/// </summary>
		public void VisitEcuProxy(EcuProxyDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEcuProxy(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendEcuProxy(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessEcuProxy(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendEcuProxy(EcuProxyDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// A System used as the traversal root with mSkipFirstElement set gets no hooks at all.
		/// Only its properties are processed.
		/// </summary>
		public void VisitSystem(SystemDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessSystem(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendSystem(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessSystem(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendSystem(SystemDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// When the depth limit blocks descent, an EnvDataDesc's properties are neither visited nor
		/// examined, and mCurrentType stays as the parent left it.
		/// </summary>
		public void VisitEnvDataDesc(EnvDataDescDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessEnvDataDesc(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendEnvDataDesc(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessEnvDataDesc(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendEnvDataDesc(EnvDataDescDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Sibling VehicleType nodes see equal depths, because each one restores mCurDepth before
		/// the parent's loop moves on.
		/// </summary>
		public void VisitVehicleType(VehicleTypeDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessVehicleType(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendVehicleType(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessVehicleType(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendVehicleType(VehicleTypeDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence for TableEntry. The saved flag, not the field, decides whether the closing
		/// hook and decrement run.
		/// </summary>
		public void VisitTableEntry(TableEntryDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessTableEntry(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendTableEntry(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessTableEntry(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendTableEntry(TableEntryDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// If PreProcessTeamMemberLink sets mSkipFirstElement again, the next node to pass
		/// screening, most often this node's first child, will be left uncounted.
		/// </summary>
		public void VisitTeamMemberLink(TeamMemberLinkDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessTeamMemberLink(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendTeamMemberLink(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessTeamMemberLink(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendTeamMemberLink(TeamMemberLinkDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Counted depths start from whatever mCurDepth holds on entry, so a fresh traversal needs
		/// it at the intended starting level.
		/// </summary>
		public void VisitProtocolLink(ProtocolLinkDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessProtocolLink(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendProtocolLink(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessProtocolLink(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendProtocolLink(ProtocolLinkDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence for ComparamSpec: both hooks are called only when this node was counted.
		/// </summary>
		public void VisitComparamSpec(ComparamSpecDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessComparamSpec(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendComparamSpec(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessComparamSpec(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendComparamSpec(ComparamSpecDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Example with mMaxDepth 1 and no skip, starting at 0: a root PosOffset is raised to 1 and
		/// descends, and its children at 2 get hooks but no descent.
		/// </summary>
		public void VisitPosOffset(PosOffsetDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessPosOffset(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendPosOffset(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessPosOffset(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendPosOffset(PosOffsetDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// A filtered DynDefinedSpec returns before the depth test, so the limit plays no part for
		/// it.
		/// </summary>
		public void VisitDynDefinedSpec(DynDefinedSpecDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessDynDefinedSpec(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendDynDefinedSpec(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessDynDefinedSpec(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendDynDefinedSpec(DynDefinedSpecDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence for CompuMethod. Its children are visited in Properties order between the
		/// two hooks.
		/// </summary>
		public void VisitCompuMethod(CompuMethodDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessCompuMethod(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendCompuMethod(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessCompuMethod(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendCompuMethod(CompuMethodDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// A CodedConst with no Properties still gets both hooks when counted. Descent simply
		/// visits nothing.
		/// </summary>
		public void VisitCodedConst(CodedConstDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessCodedConst(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendCodedConst(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessCodedConst(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendCodedConst(CodedConstDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// An Odx diff used as the starting point is handled like any other node. Whether it is
		/// counted depends only on mSkipFirstElement at entry.
		/// </summary>
		public void VisitOdx(OdxDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessOdx(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendOdx(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessOdx(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendOdx(OdxDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence for CompanyData: screen, count and pre-process, depth-limited descent,
		/// post-process and uncount.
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
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessCompanyData(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendCompanyData(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessCompanyData(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendCompanyData(CompanyDataDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// The depth test uses less-or-equal, so a Mux counted at exactly mMaxDepth still descends.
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
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessMux(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendMux(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessMux(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendMux(MuxDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence for ProjectIdent. Each guard returns silently, without throwing.
		/// </summary>
		public void VisitProjectIdent(ProjectIdentDiff diff)
		{
			if (diff == null)
			{
				return;
			}
			
			if (diff.Left == null && diff.Right == null)
			{
				return;
			}
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessProjectIdent(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendProjectIdent(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessProjectIdent(diff);
				mCurDepth--;
			}
		}
		
		protected virtual void DescendProjectIdent(ProjectIdentDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
		
		/// <summary>
		/// Same sequence for InternFlashdata, the last kind handled here.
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
				
			if (IsFiltered(diff)) return;
			
			var tempSkipFirstElement = mSkipFirstElement;
			if(mSkipFirstElement)
			{
				mSkipFirstElement = false;
			}
			else
			{
				mCurDepth++;
				PreProcessInternFlashdata(diff);
			}
				
			if(mCurDepth <= mMaxDepth)
			{
				DescendInternFlashdata(diff);	
			}
				
			if(!tempSkipFirstElement)
			{
				PostProcessInternFlashdata(diff);
				mCurDepth--;
			}
		}
		
		/// <summary>
		/// Same loop as the other Descend methods. Overriding it changes only how InternFlashdata
		/// children are walked.
		/// </summary>
		protected virtual void DescendInternFlashdata(InternFlashdataDiff diff)
		{
			if (diff.Properties == null) return;
			
			foreach(var childDiff in diff.Properties)
			{
				mCurrentType = childDiff.Key;
				childDiff.Value?.Accept(this);
			}
		}
	}
}
