/*
 * Walks a tree of diff nodes, giving each node type a public Visit method that guards and wraps
 * the node and a protected virtual Descend method that walks its children. Every Visit method here
 * runs the same sequence. First it rejects a null node, a node whose Left and Right are both null,
 * or a node that IsFiltered rejects. Then it runs the type's pre-step, descends while mCurDepth
 * stays within mMaxDepth, and runs the post-step. Descend loops over the node's Properties,
 * records each key in mCurrentType and passes this visitor to each non-null value's Accept. The
 * fields mSkipFirstElement, mCurDepth, mMaxDepth and mCurrentType are state shared by all these
 * methods across a walk.
 */
namespace Vector.DiffModel201
{
    /// <summary>
    /// The Odx diff model visitor.
    /// </summary>
    public abstract partial class OdxDiffModelVisitor
    {


    /// <summary>
    /// Handles a ParamLinkDiff node. It returns with no hook, no depth change and no descent when
    /// the node is null, empty on both sides, or filtered. Otherwise the pre-step and post-step
    /// calls bracket the descent, so hooks nest strictly: the parent's pre-step, then each child's
    /// pre-step and post-step, then the parent's post-step.
    /// </summary>
    public void VisitParamLink( ParamLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        // The flag is copied before it is cleared because the post-step check below must know
        // whether this call consumed it. Reading the field there would see false, so the post-step
        // and decrement would run without the matching increment, leaving mCurDepth one lower than
        // before the call.
        bool skipFirstElement = mSkipFirstElement;
        // mSkipFirstElement is one-shot. Only the first call that gets past the three guards while
        // it is set consumes it, so that node gets no pre-step, no post-step and no depth change,
        // yet its children are still descended and do get their hooks. A null, empty or filtered
        // node leaves the flag set for a later call.
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            // Depth is raised before the pre-step, so the pre-step, the limit test and the
            // post-step all see this node's own depth.
            ++mCurDepth;
            PreProcessParamLink( diff );
        }
        // Worked case: mCurDepth is 0 before this call and mMaxDepth is 1. This node goes to 1,
        // and 1 <= 1 lets its children be visited. Each child goes to 2 and still gets its
        // pre-step and post-step, but 2 > 1 stops its own children. Nodes one level past the limit
        // are reported but not opened.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendParamLink( diff );
        }
        // Uses the local copy, not the field, because the field was cleared above; this pairs each
        // increment with exactly one decrement.
        if ( !skipFirstElement )
        {
            PostProcessParamLink( diff );
            // Lowered after the post-step, so the post-step sees the same depth as the pre-step
            // and the parent's loop continues at the parent's depth.
            --mCurDepth;
        }
    }


    /// <summary>
    /// Protected virtual, unlike the Visit method, so a subclass can change which children are
    /// walked while the guards, the skip flag and the depth bookkeeping stay fixed. It is only
    /// reached after those guards and the depth limit have passed.
    /// </summary>
    protected virtual void DescendParamLink( ParamLinkDiff diff )
    {
        // A node with no Properties collection has no children. Returning here still lets the
        // caller run its post-step and restore the depth.
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            // mCurrentType is set before the null test, so even a key whose value is null is
            // recorded. It is not restored after the loop, so once this method returns it holds
            // the last key enumerated.
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                // Passing this visitor on to the child value lets nested values be handled by this
                // same object and its shared fields, including the mCurrentType set just above.
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a FunctionalGroupLinkDiff. The three early returns come before the skip flag is
    /// read, so a rejected node never consumes it and never changes mCurDepth.
    /// </summary>
    public void VisitFunctionalGroupLink( FunctionalGroupLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessFunctionalGroupLink( diff );
        }
        // If the limit fails, only the descent is skipped; the post-step and the decrement below
        // still run, keeping depth balanced.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendFunctionalGroupLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessFunctionalGroupLink( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendFunctionalGroupLink( FunctionalGroupLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a RequestLinkDiff. A node with only one of Left or Right set passes the second guard
    /// and is handled like any other.
    /// </summary>
    public void VisitRequestLink( RequestLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            // Called only when this node did not consume the skip flag, so the node that consumes
            // it never gets its pre-step.
            PreProcessRequestLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendRequestLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessRequestLink( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Children are reached in the order Properties enumerates them, all between this node's
    /// pre-step and post-step.
    /// </summary>
    protected virtual void DescendRequestLink( RequestLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a DetermineNumberOfItemsDiff. When IsFiltered rejects it, its whole subtree is
    /// skipped, since the descent is never reached.
    /// </summary>
    public void VisitDetermineNumberOfItems( DetermineNumberOfItemsDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            // Only nodes that get hooks are counted. When the first node is skipped, its children
            // start one level above the depth the walk began with.
            ++mCurDepth;
            PreProcessDetermineNumberOfItems( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendDetermineNumberOfItems( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessDetermineNumberOfItems( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendDetermineNumberOfItems( DetermineNumberOfItemsDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a SegmentDiff. Worked case: the skip flag is set and mCurDepth is 0. This node gets
    /// no hooks and stays at 0, and its children run at depth 1 with the flag already false.
    /// </summary>
    public void VisitSegment( SegmentDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessSegment( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendSegment( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessSegment( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendSegment( SegmentDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            // A nested descent overwrites mCurrentType with the child's own keys, and this loop
            // only writes it again on its next pass.
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a CompuConstDiff. IsFiltered is only asked after the two null tests, so it always
    /// receives a node with at least one side set.
    /// </summary>
    public void VisitCompuConst( CompuConstDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessCompuConst( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            // A depth equal to mMaxDepth still descends; only a depth above it stops here.
            DescendCompuConst( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessCompuConst( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendCompuConst( CompuConstDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a MultipleEcuJobLinkDiff. Its behaviour rests on the shared fields, so the outcome
    /// of each call depends on the calls made before it on the same instance.
    /// </summary>
    public void VisitMultipleEcuJobLink( MultipleEcuJobLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessMultipleEcuJobLink( diff );
        }
        // The limit is tested after the increment. With mMaxDepth at 0 and mCurDepth starting at
        // 0, a hooked node reaches 1 and its children are never visited.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendMultipleEcuJobLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessMultipleEcuJobLink( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendMultipleEcuJobLink( MultipleEcuJobLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an OutParamIfLinkDiff in the same order of steps: guards, then the optional depth
    /// raise and pre-step, the limited descent, and the matching post-step and depth drop.
    /// </summary>
    public void VisitOutParamIfLink( OutParamIfLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessOutParamIfLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendOutParamIfLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessOutParamIfLink( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Walks the OutParamIfLinkDiff's Properties. Keys with null values are recorded in
    /// mCurrentType but lead to no nested visit.
    /// </summary>
    protected virtual void DescendOutParamIfLink( OutParamIfLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a TableRowLinkDiff. The post-step runs after all children of this node have been
    /// handled, so it can act on what they produced.
    /// </summary>
    public void VisitTableRowLink( TableRowLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        // The local is true only for the node that cleared the flag; every later node, this one's
        // descendants included, reads false.
        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessTableRowLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendTableRowLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessTableRowLink( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendTableRowLink( TableRowLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a TableKeyLinkDiff. A null node and a node empty on both sides are treated alike,
    /// returning before any shared field is touched.
    /// </summary>
    public void VisitTableKeyLink( TableKeyLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessTableKeyLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendTableKeyLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessTableKeyLink( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// As a protected virtual method, this descent can be replaced by a subclass, for instance to
    /// skip Properties entries it does not need, without touching the guards.
    /// </summary>
    protected virtual void DescendTableKeyLink( TableKeyLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an SdgCaptionDiff. The pre-step sees mCurDepth already raised for this node, so a
    /// direct child of a depth-1 node sees 2 in its own pre-step.
    /// </summary>
    public void VisitSdgCaption( SdgCaptionDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessSdgCaption( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendSdgCaption( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessSdgCaption( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendSdgCaption( SdgCaptionDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            // Only non-null values reach Accept; a null entry costs one key write and nothing
            // else.
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a FunctClassLinkDiff. For a parent with two children, the hook order is: parent pre,
    /// child one pre and post, child two pre and post, parent post.
    /// </summary>
    public void VisitFunctClassLink( FunctClassLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessFunctClassLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendFunctClassLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessFunctClassLink( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for a FunctClassLinkDiff. It reads only Properties, never Left or Right.
    /// </summary>
    protected virtual void DescendFunctClassLink( FunctClassLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an EncryptCompressMethodDiff. Once the filter rejects it, neither its hooks nor its
    /// children's hooks run.
    /// </summary>
    public void VisitEncryptCompressMethod( EncryptCompressMethodDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessEncryptCompressMethod( diff );
        }
        // Depth is raised before this test and the test uses <=, so mMaxDepth is the deepest level
        // whose children are still opened.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendEncryptCompressMethod( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessEncryptCompressMethod( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendEncryptCompressMethod( EncryptCompressMethodDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a FlashDiff. When it is the node that consumes the skip flag, both hooks are
    /// omitted, yet its Properties are still walked as long as mCurDepth is within mMaxDepth.
    /// </summary>
    public void VisitFlash( FlashDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessFlash( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendFlash( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessFlash( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// An empty Properties collection runs no iteration, so mCurrentType keeps whatever an earlier
    /// loop wrote.
    /// </summary>
    protected virtual void DescendFlash( FlashDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a ChecksumResultDiff. Every increment made here is undone before return on the
    /// normal path, so the caller's depth is unchanged afterwards.
    /// </summary>
    public void VisitChecksumResult( ChecksumResultDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessChecksumResult( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendChecksumResult( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessChecksumResult( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendChecksumResult( ChecksumResultDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            // mCurrentType is written before the value is tested, so it tells the nested visit
            // which Properties key holds it.
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a MemberLogicalLinkDiff. A node at depth mMaxDepth + 1 still gets its pre-step and
    /// post-step; only its descent is cut.
    /// </summary>
    public void VisitMemberLogicalLink( MemberLogicalLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessMemberLogicalLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendMemberLogicalLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessMemberLogicalLink( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Overrides of this method run after the pre-step and before the post-step of the same node,
    /// and only when the depth limit allowed descent.
    /// </summary>
    protected virtual void DescendMemberLogicalLink( MemberLogicalLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an OemDiff. The skip flag is not touched on the reject paths, so it stays armed
    /// until a node passes all three guards.
    /// </summary>
    public void VisitOem( OemDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessOem( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendOem( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessOem( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendOem( OemDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                // The nested value receives this same object, so the mCurDepth, mMaxDepth and flag
                // it reads are the ones this method just used.
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an AdminDataDiff. Each node type has its own pre-step and post-step, chosen here by
    /// which Visit method runs.
    /// </summary>
    public void VisitAdminData( AdminDataDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessAdminData( diff );
        }
        // When the descent is skipped, the node's children stay unvisited, but the node itself
        // stays counted in depth until the decrement below.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendAdminData( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessAdminData( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendAdminData( AdminDataDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a LeadingLengthInfoTypeDiff. A node present only in Left or only in Right is
    /// visited, while a node empty on both sides is dropped.
    /// </summary>
    public void VisitLeadingLengthInfoType( LeadingLengthInfoTypeDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessLeadingLengthInfoType( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendLeadingLengthInfoType( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessLeadingLengthInfoType( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Walks each Properties entry once per call; the same child object under two keys would be
    /// visited twice, once per key.
    /// </summary>
    protected virtual void DescendLeadingLengthInfoType( LeadingLengthInfoTypeDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a VehicleInformationDiff. mMaxDepth is read on every call, so changing it between
    /// calls changes how far later descents go.
    /// </summary>
    public void VisitVehicleInformation( VehicleInformationDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessVehicleInformation( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendVehicleInformation( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessVehicleInformation( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for a VehicleInformationDiff. When Properties is null the caller still runs its
    /// post-step, so a leaf node is reported once on entry and once on exit.
    /// </summary>
    protected virtual void DescendVehicleInformation( VehicleInformationDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a VehicleConnectorPinLinkDiff. Unlike the Descend method it is not virtual, so the
    /// guard and depth logic cannot be overridden for this type.
    /// </summary>
    public void VisitVehicleConnectorPinLink( VehicleConnectorPinLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessVehicleConnectorPinLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendVehicleConnectorPinLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessVehicleConnectorPinLink( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendVehicleConnectorPinLink( VehicleConnectorPinLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            // Each pass replaces the previous key, so inside the nested visit mCurrentType names
            // the entry being handled at this level until a deeper loop overwrites it.
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a DynamicLengthFieldDiff. The early returns leave mCurDepth, mCurrentType and the
    /// skip flag exactly as they were.
    /// </summary>
    public void VisitDynamicLengthField( DynamicLengthFieldDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessDynamicLengthField( diff );
        }
        // With mMaxDepth below the starting depth, no hooked node ever descends. A skipped first
        // node still descends if the starting depth itself is within the limit.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendDynamicLengthField( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessDynamicLengthField( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendDynamicLengthField( DynamicLengthFieldDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an FwChecksumDiff. The pre-step runs before any child is reached, so state it sets
    /// up is in place for the whole subtree.
    /// </summary>
    public void VisitFwChecksum( FwChecksumDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessFwChecksum( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendFwChecksum( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessFwChecksum( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for an FwChecksumDiff. The loop visits values only and passes each key to them
    /// solely through mCurrentType.
    /// </summary>
    protected virtual void DescendFwChecksum( FwChecksumDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a CompanyRevisionInfoDiff. If this node consumes the skip flag, the flag stays false
    /// for the rest of the walk, since nothing in these methods sets it back to true.
    /// </summary>
    public void VisitCompanyRevisionInfo( CompanyRevisionInfoDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessCompanyRevisionInfo( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendCompanyRevisionInfo( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessCompanyRevisionInfo( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendCompanyRevisionInfo( CompanyRevisionInfoDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                // Null values are skipped without any hook, so absent children leave no trace
                // apart from mCurrentType.
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an IdentValueDiff. Depth is raised and lowered around the hooks of one node only, so
    /// two sibling nodes both run at the same depth.
    /// </summary>
    public void VisitIdentValue( IdentValueDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessIdentValue( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendIdentValue( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessIdentValue( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for an IdentValueDiff. Children see this node's depth plus one in their own hooks.
    /// </summary>
    protected virtual void DescendIdentValue( IdentValueDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a CompuRationalCoeffsDiff. It returns before IsFiltered when the node is null, so
    /// the filter never receives null.
    /// </summary>
    public void VisitCompuRationalCoeffs( CompuRationalCoeffsDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessCompuRationalCoeffs( diff );
        }
        // Worked case: mCurDepth is 2 after the increment and mMaxDepth is 3, so the descent runs.
        // Children reach 3 and may still open their own children.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendCompuRationalCoeffs( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessCompuRationalCoeffs( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendCompuRationalCoeffs( CompuRationalCoeffsDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a TableDiff. Whether its nested values are reached depends on both IsFiltered for
    /// this node and the depth limit.
    /// </summary>
    public void VisitTable( TableDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessTable( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendTable( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessTable( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for a TableDiff. A subclass that overrides it and skips the loop still gets this
    /// node's own hooks from the Visit method.
    /// </summary>
    protected virtual void DescendTable( TableDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a ProgCodeDiff. The skipped first node is decided by call order, not by node type,
    /// so any type can be the one that loses its hooks.
    /// </summary>
    public void VisitProgCode( ProgCodeDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessProgCode( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendProgCode( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessProgCode( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for a ProgCodeDiff. It returns on a null Properties before touching mCurrentType.
    /// </summary>
    protected virtual void DescendProgCode( ProgCodeDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an InternalConstrDiff. For a node that passes the guards, the post-step runs exactly
    /// when the pre-step ran, since both depend on the same local copy.
    /// </summary>
    public void VisitInternalConstr( InternalConstrDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessInternalConstr( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendInternalConstr( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessInternalConstr( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendInternalConstr( InternalConstrDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            // Only null values are left out here; no other check on a child is made in this loop.
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles an AudienceDiff. No value is returned, so callers observe its effect only through
    /// the hooks and the shared fields.
    /// </summary>
    public void VisitAudience( AudienceDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessAudience( diff );
        }
        // The descent is gated per node, so one subtree can stop at the limit while shallower
        // nodes elsewhere keep opening children.
        if ( mCurDepth <= mMaxDepth )
        {
            DescendAudience( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessAudience( diff );
            --mCurDepth;
        }
    }


    protected virtual void DescendAudience( AudienceDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a UnitLinkDiff. The three guards return silently, so a caller cannot tell a filtered
    /// node from a null or empty one.
    /// </summary>
    public void VisitUnitLink( UnitLinkDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessUnitLink( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendUnitLink( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessUnitLink( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for a UnitLinkDiff. Each child is fully finished, hooks and descendants included,
    /// before the next key is read.
    /// </summary>
    protected virtual void DescendUnitLink( UnitLinkDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }

    /// <summary>
    /// Handles a SessionDiff. Like every Visit method here, it leaves mCurDepth as it found it on
    /// the normal path, so walks started one after another begin at the same depth.
    /// </summary>
    public void VisitSession( SessionDiff diff )
    {
        if( diff == null )
        {
            return;
        }
    
        // If left and right are null nothing can be identified including the differences.
        if( (diff.Left == null) && (diff.Right == null ) )
        {
            return;
        }
     
        // if diff is filtered do not execute related functions
        if ( IsFiltered( diff ) )
        {
            return;
        }

        bool skipFirstElement = mSkipFirstElement;
        if ( mSkipFirstElement )
        {
            mSkipFirstElement = false;
        }
        else
        {
            ++mCurDepth;
            PreProcessSession( diff );
        }
        if ( mCurDepth <= mMaxDepth )
        {
            DescendSession( diff );
        }
        if ( !skipFirstElement )
        {
            PostProcessSession( diff );
            --mCurDepth;
        }
    }


    /// <summary>
    /// Descent for a SessionDiff. Once this loop ends, mCurrentType holds the last key that this
    /// loop or any nested one wrote.
    /// </summary>
    protected virtual void DescendSession( SessionDiff diff )
    {
        if( diff.Properties == null )
        {
            return;
        }

        foreach( var item in diff.Properties )
        {
            mCurrentType = item.Key;
            
            if( item.Value != null )
            {
                item.Value.Accept( this );
            }
        }
    }
    }
}
