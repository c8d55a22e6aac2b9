/*
 * Walks a tree of diff nodes depth-first, with one Visit/Descend pair per node type (32 types
 * here), and disables CS1591 missing-XML-documentation warnings for these public members. Each
 * Visit drops null, empty (both sides null) and filtered nodes, then wraps the node in PreProcess
 * and PostProcess hooks around a Descend call. Descend hands every non-null entry of Properties
 * back through Accept. All pairs share mCurDepth, mMaxDepth, mSkipFirstElement and mCurrentType,
 * so a nested visit changes state its caller later sees. Apart from the one skipped element, the
 * order per node is: depth up, PreProcess, optional Descend, PostProcess, depth down.
 */
#pragma warning disable 1591


namespace Vector.DiffModel220
{
    public abstract partial class OdxDiffModelVisitor
    {
		/// <summary>
		/// Entry point for a PhysicalDimensionLinkDiff. It is public and not virtual, so subclasses
		/// change behaviour through the virtual Descend member and the PreProcess/PostProcess hooks
		/// it calls rather than by replacing this method.
		/// </summary>
		public void VisitPhysicalDimensionLink(PhysicalDimensionLinkDiff diff)
		{
			// A null node is ignored without touching any shared state.
			if ( diff == null )
			    return;
            // A diff with neither a left nor a right element carries nothing to compare, so it is
            // dropped before depth or the skip flag change.
            if ( diff.Left == null && diff.Right == null )
			    return;
            // The filter runs before the skip flag is read, so a filtered node does not use up
            // mSkipFirstElement; the next unfiltered node still does. A filtered node also hides
            // its whole subtree, since Descend is never reached.
            if ( IsFiltered( diff ) )
		        return;

		    // The flag is copied into a local before it is cleared, so one value decides both
		    // whether PreProcess runs here and whether PostProcess and the decrement run below,
		    // whatever nested visits do to the field.
		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    // The first unfiltered node reached while the flag is set is not counted in mCurDepth
		    // and gets no PreProcess or PostProcess call. Its children are still descended, at the
		    // level the node itself would have had.
		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                // Depth is raised before PreProcess, so the hook sees this node's own level.
                // Entering at 2, PreProcess sees 3, the children start from 3, PostProcess sees 3,
                // and the method exits at 2.
                ++mCurDepth;
				PreProcessPhysicalDimensionLink(diff);
            }
			// Children are visited only while the level is within mMaxDepth. With mMaxDepth 2 and
			// entry at 0, this node is 1 and descends, a child is 2 and descends, and a grandchild
			// is 3: it gets PreProcess and PostProcess, but none of its Properties are visited.
			if ( mCurDepth <= mMaxDepth )
				DescendPhysicalDimensionLink(diff);
            // Tested on the captured value, not the field, which was already cleared; this keeps
            // every increment above paired with exactly one decrement.
            if ( !skipped )
            {
				// PostProcess runs whether or not Descend ran, so a hook cannot assume the
				// children were visited.
				PostProcessPhysicalDimensionLink(diff);
				// Restoring the level after PostProcess lets the next sibling start from the same
				// depth as this node; after Visit returns, mCurDepth equals its value on entry.
				--mCurDepth;
            }
		}

		/// <summary>
		/// Default recursion for this node type. It is protected virtual, so a subclass can
		/// reorder, limit or skip the children of this kind.
		/// </summary>
		protected virtual void DescendPhysicalDimensionLink(PhysicalDimensionLinkDiff diff)
        {            
            // A node with no Properties collection is treated as a leaf, and the early return
            // keeps the loop from enumerating null.
            if ( diff.Properties == null )
                return;
            // Children are visited in the enumeration order of Properties, and each key names the
            // property the child sits under.
            foreach ( var prop in diff.Properties )
            {
                // mCurrentType is set before Accept, so the child's filter check and hooks can
                // read which property led to it. It is reassigned on every pass because a child's
                // own Descend overwrites it with that child's keys.
                mCurrentType = prop.Key;
                // The key is recorded even when its value is null, but only non-null values are
                // handed to Accept together with this visitor, which carries the walk into the
                // child.
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		/// <summary>
		/// A SimpleValueDiff whose Left and Right are both null returns below without touching
		/// depth or the skip flag.
		/// </summary>
		public void VisitSimpleValue(SimpleValueDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessSimpleValue(diff);
            }
			// Example with mSkipFirstElement set, entry at 0 and mMaxDepth 0: the skipped root
			// stays at level 0 and descends, its children become level 1 and get their hooks, but
			// none of their own children are walked.
			if ( mCurDepth <= mMaxDepth )
				DescendSimpleValue(diff);
            if ( !skipped )
            {
				PostProcessSimpleValue(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Returns at once when Properties is null. An empty collection also produces no visits and
		/// leaves mCurrentType unchanged.
		/// </summary>
		protected virtual void DescendSimpleValue(SimpleValueDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitLengthKey(LengthKeyDiff diff)
		{
			// IsFiltered is consulted only after these null checks, so it is never handed a null
			// or fully empty diff.
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessLengthKey(diff);
            }
			// A LengthKeyDiff at exactly level mMaxDepth still descends, because the test is <=
			// rather than <; only its children, one level deeper, stop recursing.
			if ( mCurDepth <= mMaxDepth )
				DescendLengthKey(diff);
            if ( !skipped )
            {
				PostProcessLengthKey(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Each non-null child is dispatched through Accept with mCurDepth already raised by this
		/// node, unless this node was the skipped one.
		/// </summary>
		protected virtual void DescendLengthKey(LengthKeyDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		/// <summary>
		/// Any early return among the three checks leaves mCurDepth, mSkipFirstElement and
		/// mCurrentType as they were.
		/// </summary>
		public void VisitDtc(DtcDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessDtc(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendDtc(diff);
            if ( !skipped )
            {
				// PostProcessDtc sees the same mCurDepth that PreProcessDtc saw, because nested
				// visits restore the level before returning. mCurrentType, however, may now hold a
				// key left by this node's Descend loop rather than the key this node was reached
				// under.
				PostProcessDtc(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Called only with a non-null diff that has at least one side, since VisitDtc returns
		/// before reaching it otherwise.
		/// </summary>
		protected virtual void DescendDtc(DtcDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		/// <summary>
		/// A diff present on only one side, with just Left or just Right null, passes the emptiness
		/// check and is visited like any other node.
		/// </summary>
		public void VisitElementId(ElementIdDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessElementId(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendElementId(diff);
            if ( !skipped )
            {
				PostProcessElementId(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// When the level already exceeds mMaxDepth this method is not called at all, so an
		/// override here cannot reach children cut off by the depth limit.
		/// </summary>
		protected virtual void DescendElementId(ElementIdDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitAdditionalAudienceLink(AdditionalAudienceLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessAdditionalAudienceLink(diff);
            }
			// Worked case with mMaxDepth 0 and entry at 0: the node becomes level 1, which fails 1
			// <= 0, so only its pre and post hooks run.
			if ( mCurDepth <= mMaxDepth )
				DescendAdditionalAudienceLink(diff);
            if ( !skipped )
            {
				PostProcessAdditionalAudienceLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Null entries are skipped, so a property absent from the diff costs no visit; a child
		/// with both sides null is dropped later inside its own Visit.
		/// </summary>
		protected virtual void DescendAdditionalAudienceLink(AdditionalAudienceLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitEnvData(EnvDataDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    // When this EnvDataDiff is the first unfiltered node while the flag is set, skipped is
		    // true and both of its hooks are bypassed, though its children still change
		    // mCurrentType.
		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessEnvData(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendEnvData(diff);
            if ( !skipped )
            {
				PostProcessEnvData(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// No check of Left or Right happens here; each child's own Visit applies the null,
		/// emptiness and filter checks.
		/// </summary>
		protected virtual void DescendEnvData(EnvDataDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitOptionItem(OptionItemDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    // Clearing the flag before any child is visited makes one setting of the flag skip
		    // exactly one node, not a node and its descendants.
		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessOptionItem(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendOptionItem(diff);
            if ( !skipped )
            {
				PostProcessOptionItem(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// An override that never calls Accept turns every OptionItem into a leaf while its own
		/// hooks still run.
		/// </summary>
		protected virtual void DescendOptionItem(OptionItemDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitTableRowConnector(TableRowConnectorDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                // Only non-skipped nodes are counted, so mCurDepth measures nesting among
                // processed nodes.
                ++mCurDepth;
				PreProcessTableRowConnector(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendTableRowConnector(diff);
            if ( !skipped )
            {
				PostProcessTableRowConnector(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Children are walked one after another on the same visitor, so the depth a child leaves
		/// behind is the depth the next sibling starts from.
		/// </summary>
		protected virtual void DescendTableRowConnector(TableRowConnectorDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitExternFlashdata(ExternFlashdataDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessExternFlashdata(diff);
            }
			// The depth test uses the value just raised, or the unchanged one if the node was
			// skipped, so the limit applies to this node's own level, not its parent's.
			if ( mCurDepth <= mMaxDepth )
				DescendExternFlashdata(diff);
            if ( !skipped )
            {
				PostProcessExternFlashdata(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Through Descend, no node is ever reached deeper than mMaxDepth + 1, because only nodes
		/// at or under the limit visit their children.
		/// </summary>
		protected virtual void DescendExternFlashdata(ExternFlashdataDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitEcuVariantPattern(EcuVariantPatternDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            // IsFiltered receives the diff itself, so filtering can depend on its contents and on
            // mCurrentType, which the parent's Descend set just before.
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessEcuVariantPattern(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendEcuVariantPattern(diff);
            if ( !skipped )
            {
				PostProcessEcuVariantPattern(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Properties is enumerated directly, so adding or removing entries during the walk would
		/// interfere with this loop.
		/// </summary>
		protected virtual void DescendEcuVariantPattern(EcuVariantPatternDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitDynamic(DynamicDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    // skipped is a local, so the one node that consumed the flag is remembered across any
		    // depth of nested visits below it.
		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessDynamic(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendDynamic(diff);
            if ( !skipped )
            {
				PostProcessDynamic(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// mCurrentType is a single shared field, not a stack; a hook that needs the parent's key
		/// after a nested visit has to save it beforehand.
		/// </summary>
		protected virtual void DescendDynamic(DynamicDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitInParamIfLink(InParamIfLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessInParamIfLink(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendInParamIfLink(diff);
            if ( !skipped )
            {
				// PostProcess and the decrement stay together inside the !skipped block. A
				// decrement outside it would take mCurDepth from 0 to -1 after a skipped root
				// entered at 0.
				PostProcessInParamIfLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Because depth and the skip flag live in fields, one visitor instance can walk only one
		/// tree at a time.
		/// </summary>
		protected virtual void DescendInParamIfLink(InParamIfLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitParamLink(ParamLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				// PreProcessParamLink runs before any child, so anything it sets up for the
				// children is in place when Descend starts.
				PreProcessParamLink(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendParamLink(diff);
            if ( !skipped )
            {
				PostProcessParamLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// The order of visits follows Properties exactly, and no sorting or deduplication by key
		/// happens here.
		/// </summary>
		protected virtual void DescendParamLink(ParamLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitFunctionalGroupLink(FunctionalGroupLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessFunctionalGroupLink(diff);
            }
			// Example with mMaxDepth 3 and entry at 3: level 4 fails the test, so the group link
			// is handled by its hooks but its children are not walked.
			if ( mCurDepth <= mMaxDepth )
				DescendFunctionalGroupLink(diff);
            if ( !skipped )
            {
				PostProcessFunctionalGroupLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Children inherit this node's level as their starting depth, so each one lands exactly
		/// one level deeper.
		/// </summary>
		protected virtual void DescendFunctionalGroupLink(FunctionalGroupLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitRequestLink(RequestLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessRequestLink(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendRequestLink(diff);
            if ( !skipped )
            {
				PostProcessRequestLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// The loop reads Key and Value from each entry, and the key is stored in mCurrentType as
		/// given, without any checks.
		/// </summary>
		protected virtual void DescendRequestLink(RequestLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitSegment(SegmentDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            // A filtered segment is never counted in mCurDepth, so filtering a subtree does not
            // shift the levels of its siblings.
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessSegment(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendSegment(diff);
            if ( !skipped )
            {
				PostProcessSegment(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Only the immediate children are handed to Accept here; deeper levels come from each
		/// child's own Descend.
		/// </summary>
		protected virtual void DescendSegment(SegmentDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitCompuConst(CompuConstDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            // If a CompuConstDiff is filtered while mSkipFirstElement is still set, the flag stays
            // set for the next node, which may be a sibling rather than this node's child.
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessCompuConst(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendCompuConst(diff);
            if ( !skipped )
            {
				PostProcessCompuConst(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// This method runs for a skipped node as well, so an override cannot tell from the level
		/// whether its own hooks ran.
		/// </summary>
		protected virtual void DescendCompuConst(CompuConstDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitMultipleEcuJobLink(MultipleEcuJobLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				// PreProcessMultipleEcuJobLink runs only for counted nodes; the skipped first
				// element never reaches it.
				PreProcessMultipleEcuJobLink(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendMultipleEcuJobLink(diff);
            if ( !skipped )
            {
				PostProcessMultipleEcuJobLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Returning early on a null collection leaves mCurrentType holding whatever key was set
		/// before this call.
		/// </summary>
		protected virtual void DescendMultipleEcuJobLink(MultipleEcuJobLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitOutParamIfLink(OutParamIfLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessOutParamIfLink(diff);
            }
			// With the node at level L, its children run at L + 1 only when L <= mMaxDepth, so the
			// hooks of level mMaxDepth + 1 are the deepest that run.
			if ( mCurDepth <= mMaxDepth )
				DescendOutParamIfLink(diff);
            if ( !skipped )
            {
				PostProcessOutParamIfLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// The loop variable is only read, so the visit never changes the diff tree.
		/// </summary>
		protected virtual void DescendOutParamIfLink(OutParamIfLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitNotInheritedGlobalNegResponse(NotInheritedGlobalNegResponseDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            // The null and emptiness checks come first, so IsFiltered sees only nodes with at
            // least one side present.
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessNotInheritedGlobalNegResponse(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendNotInheritedGlobalNegResponse(diff);
            if ( !skipped )
            {
				PostProcessNotInheritedGlobalNegResponse(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// A child whose Accept leads back into the same node type simply recurses, and depth keeps
		/// counting each level.
		/// </summary>
		protected virtual void DescendNotInheritedGlobalNegResponse(NotInheritedGlobalNegResponseDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitTableRowLink(TableRowLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessTableRowLink(diff);
            }
			// A TableRowLinkDiff beyond the limit still costs two hook calls, PreProcess and
			// PostProcess, even though its children are not walked.
			if ( mCurDepth <= mMaxDepth )
				DescendTableRowLink(diff);
            if ( !skipped )
            {
				PostProcessTableRowLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// mCurrentType is assigned before the null check on the value, so a null entry still
		/// changes the key seen by later code.
		/// </summary>
		protected virtual void DescendTableRowLink(TableRowLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitTableKeyLink(TableKeyLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessTableKeyLink(diff);
            }
			// The limit is rechecked on every node, so a subclass that changes mMaxDepth during
			// the walk affects only nodes visited after that change.
			if ( mCurDepth <= mMaxDepth )
				DescendTableKeyLink(diff);
            if ( !skipped )
            {
				PostProcessTableKeyLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Each child returns with mCurDepth back at this node's level, so every sibling in this
		/// loop starts from the same depth.
		/// </summary>
		protected virtual void DescendTableKeyLink(TableKeyLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitSdgCaption(SdgCaptionDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				// PreProcessSdgCaption runs at the node's own level; the value is not yet raised
				// for any child.
				PreProcessSdgCaption(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendSdgCaption(diff);
            if ( !skipped )
            {
				PostProcessSdgCaption(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// A node whose children are all null yields no visits, exactly like an empty Properties
		/// collection, apart from the changed mCurrentType.
		/// </summary>
		protected virtual void DescendSdgCaption(SdgCaptionDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitFunctClassLink(FunctClassLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessFunctClassLink(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendFunctClassLink(diff);
            // For a skipped FunctClassLinkDiff neither PostProcess nor the decrement runs, which
            // matches the missing increment and PreProcess above.
            if ( !skipped )
            {
				PostProcessFunctClassLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// The key is written before Accept, never after, so a child's hooks never see the key of a
		/// sibling that follows it.
		/// </summary>
		protected virtual void DescendFunctClassLink(FunctClassLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitEncryptCompressMethod(EncryptCompressMethodDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessEncryptCompressMethod(diff);
            }
			// Example with mMaxDepth 1 and entry at 0: the method node is level 1 and descends,
			// and its children at level 2 get only their hooks.
			if ( mCurDepth <= mMaxDepth )
				DescendEncryptCompressMethod(diff);
            if ( !skipped )
            {
				PostProcessEncryptCompressMethod(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Nothing is collected or returned; all effects come from the hooks and from changes to
		/// the shared fields during the walk.
		/// </summary>
		protected virtual void DescendEncryptCompressMethod(EncryptCompressMethodDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitFlash(FlashDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            // A filtered FlashDiff leaves mCurDepth untouched, so the level seen by the next
            // sibling is the same as if this node did not exist.
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessFlash(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendFlash(diff);
            if ( !skipped )
            {
				PostProcessFlash(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// The recursion is ordinary call nesting, so every level of the tree adds frames to the
		/// call stack.
		/// </summary>
		protected virtual void DescendFlash(FlashDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitChecksumResult(ChecksumResultDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessChecksumResult(diff);
            }
			// A skipped ChecksumResultDiff keeps the incoming level, so the depth test here
			// compares the caller's level with mMaxDepth.
			if ( mCurDepth <= mMaxDepth )
				DescendChecksumResult(diff);
            if ( !skipped )
            {
				PostProcessChecksumResult(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Children reach Accept in the order Properties yields them, and the shared fields are
		/// updated in that same order.
		/// </summary>
		protected virtual void DescendChecksumResult(ChecksumResultDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitConfigIdItem(ConfigIdItemDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    // Captured before this node's hooks, so a PreProcess that sets mSkipFirstElement again
		    // affects the next node reached, not this one.
		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessConfigIdItem(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendConfigIdItem(diff);
            if ( !skipped )
            {
				PostProcessConfigIdItem(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// Accept receives this visitor as is, so the child works with the same depth limit and
		/// filter as this node.
		/// </summary>
		protected virtual void DescendConfigIdItem(ConfigIdItemDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitLibrary(LibraryDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessLibrary(diff);
            }
			// Both counted and skipped Library nodes are checked against mMaxDepth, using their
			// level after the optional increment.
			if ( mCurDepth <= mMaxDepth )
				DescendLibrary(diff);
            if ( !skipped )
            {
				PostProcessLibrary(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// An override that visits extra children has to set mCurrentType itself for them, since
		/// only this loop assigns it.
		/// </summary>
		protected virtual void DescendLibrary(LibraryDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitMemberLogicalLink(MemberLogicalLinkDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessMemberLogicalLink(diff);
            }
			if ( mCurDepth <= mMaxDepth )
				DescendMemberLogicalLink(diff);
            // The decrement follows PostProcessMemberLogicalLink, so that hook still sees this
            // node's level.
            if ( !skipped )
            {
				PostProcessMemberLogicalLink(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// The loop does not look at Left or Right; which children exist depends only on
		/// Properties.
		/// </summary>
		protected virtual void DescendMemberLogicalLink(MemberLogicalLinkDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
		public void VisitNrcConst(NrcConstDiff diff)
		{
			if ( diff == null )
			    return;
            if ( diff.Left == null && diff.Right == null )
			    return;
            if ( IsFiltered( diff ) )
		        return;

		    bool skipped = mSkipFirstElement;    //WORKAROUND

		    if ( mSkipFirstElement )
		        mSkipFirstElement = false;
		    else
            {
                ++mCurDepth;
				PreProcessNrcConst(diff);
            }
			// The last pair follows the same rule: an NrcConstDiff at level mMaxDepth + 1 is
			// reported by its hooks but not descended.
			if ( mCurDepth <= mMaxDepth )
				DescendNrcConst(diff);
            if ( !skipped )
            {
				PostProcessNrcConst(diff);
				--mCurDepth;
            }
		}

		/// <summary>
		/// After the loop, mCurrentType holds the last key processed in this subtree, and that
		/// value is what the parent's PostProcess will see.
		/// </summary>
		protected virtual void DescendNrcConst(NrcConstDiff diff)
        {            
            if ( diff.Properties == null )
                return;
            foreach ( var prop in diff.Properties )
            {
                mCurrentType = prop.Key;
                if ( prop.Value != null )
                    prop.Value.Accept( this );
            }
        }
    }
}
