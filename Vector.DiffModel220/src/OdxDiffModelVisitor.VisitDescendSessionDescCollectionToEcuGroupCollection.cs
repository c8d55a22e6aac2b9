using System;
using System.Linq;

namespace Vector.DiffModel220
{
  /// <summary>
  /// Implements the visitor pattern for the diff model created by the <see cref="OdxDiffAlgorithm"/>.
  /// </summary>
  /// <remarks>
  /// This class is abstract since it should not be used on itself but rather a class should be derived from this for the desired purpose.
  /// It is meant for further processing of a diff model (like creating an SVN style change log between two ODX versions).
  /// This class contains code which makes going through a diff model easy so any class deriving from this class is able to process
  /// the diff model. Their meaning and the different processing functions are described below.
  /// 
  /// First of all there are two kinds of functions: Descend and Process (with the subtypes Pre and Post)
  /// 
  /// Here is a general overview. The DiffModelROOT is only referenced here and would be an element of this form: <see cref="CompanyDataDiff"/>
  /// 
  /// <code>
  /// VisitDiffModelROOT(DiffModelROOT);  // somehow this method gets called giving you the root element of the diff model
  /// |---PreProcessDiffModelROOT();      // this is called before descending (any work which needs to be done before descending should be
  /// |                                  //  done here (arbitrary code))
  /// |---DescendDiffModelROOT();         // here all the children (the lower level) of the DiffModelROOT get visited (this is implemented
  /// |                                  //  in a way that calls every child with the method VisitDiffModel). To change the default behaviour
  /// |                                  //  override this method (and possible the entire method suite VisitDiffModelROOT())
  /// |---PostProcessDiffModelROOT();     // if there is any work to do after going down the DiffModel tree do it here.
  /// </code>
  /// 
  /// As you can see these methods are called 'Visit**Name**' for the public/entry methods, 'Descend**Name**' for the private methods which do the iteration
  /// and 'Pre-' and 'PostProcess**Name**' for the private methods which can do arbitrary work. In principle you can override any of these but you should
  /// take care that you can get every leave of the tree since the visitor pattern will only visit parts of the DiffModel you descend.
  /// 
  /// In the following this structure is again shown in the generalized case but for more details refer to the code.
  /// This is for a collection, for other types the differences are marked in the documentation text for the corresponding method.
  /// 
  /// <code>
  /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
  /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
  /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
  /// |   |---Visitsomething(XXXCollection[0]);
  /// |   |---VisitsomethingElse(XXXCollection[1]);
  /// |   |---Vistanothersomething(XXXCollection[2]);
  /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
  /// </code>
  /// 
  /// </remarks>
  public abstract partial class OdxDiffModelVisitor
  {

    /// <summary>
    /// The method which gets called to descend into a SessionDescCollectionDiff
    /// </summary>
    /// <param name="diff">The SessionDescCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendSessionDescCollection(SessionDescCollectionDiff diff)
    {
      // A null Properties list means there are no children. The method returns without visiting
      // anything, and the calling Visit method still runs its PostProcess hook afterwards.
      if (diff.Properties == null) { return; }

      // Children are visited in the order Properties enumerates them, so anything the hooks write
      // out follows that order.
      foreach (var childProperty in diff.Properties)
      {
        // Null entries are skipped here and not in the child's Visit method, because Accept cannot
        // be called on a null reference.
        if (childProperty.Value != null)
        {
          // Accept hands this visitor to the child, which leads to the child's own Visit method.
          // That method applies its own null, empty, filter and depth checks, so none of them are
          // repeated in this loop.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a ChecksumCollectionDiff
    /// </summary>
    /// <param name="diff">The ChecksumCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitChecksumCollection(ChecksumCollectionDiff diff)
    {
      // A null diff returns before any state is touched, so mCurDepth and mSkipFirstElement keep
      // their values.
      if (diff == null) { return; }
      // When both sides are null or empty, neither version has anything to compare. No hook runs
      // and the element does not count towards depth. If one side is empty and the other is not,
      // the element is still visited, so a collection that exists only in one version reaches the
      // hooks. Count() from System.Linq walks the whole sequence unless the sequence implements
      // ICollection.
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering comes after the null and empty tests and before any state change. A filtered
      // element therefore neither consumes mSkipFirstElement nor changes mCurDepth, and its whole
      // subtree is left out. If the first element reached is filtered, the skip passes on to the
      // next element that gets past this point.
      if (IsFiltered(diff))
        return;

      // The flag is copied before it is cleared because the same decision is needed again after
      // descending. PostProcess and the decrement must run exactly when PreProcess and the
      // increment ran. If the field were read at the end it would already be false, so an element
      // that was never pre-processed would get a PostProcess call, and mCurDepth would end one
      // lower than on entry.
      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        // The flag is cleared before descending, so only the first element that gets this far is
        // skipped and its children are processed normally. The skipped element gets no hooks and
        // adds no depth, so its children sit one level lower than they otherwise would.
        mSkipFirstElement = false;
      }
      else
      {
        // The increment comes before PreProcess so the hook sees the depth of this element itself.
        // Example: if mCurDepth is 0 on entry, PreProcess, the depth check and PostProcess all see
        // 1.
        mCurDepth++;
        this.PreProcessChecksumCollection(diff);
      }

      // The depth limit stops only the descent. PreProcess and PostProcess still run for an
      // element deeper than mMaxDepth. Example with mMaxDepth 2 and mCurDepth 0 at the start:
      // elements at depths 1 and 2 are descended, and an element at depth 3 gets its hooks but its
      // children are never visited. A skipped first element is checked against the unchanged
      // depth.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendChecksumCollection(diff);
      }

      // This uses the saved copy and not the field, so an element that skipped PreProcess also
      // skips PostProcess.
      if (!skippedFirstElement)
      {
        this.PostProcessChecksumCollection(diff);
        // The decrement follows PostProcess so the hook sees the same depth that PreProcess saw.
        // When this method returns, mCurDepth is back to its value on entry.
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a ChecksumCollectionDiff
    /// </summary>
    /// <param name="diff">The ChecksumCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendChecksumCollection(ChecksumCollectionDiff diff)
    {
      // Visit passes diff only after its null check, so only Properties needs checking here.
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // An override that replaces this loop becomes responsible for visiting children. Any
          // item not passed to Accept is left out of the traversal, along with everything below
          // it.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a ProtocolLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The ProtocolLinkCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitProtocolLinkCollection(ProtocolLinkCollectionDiff diff)
    {
      if (diff == null) { return; }
      // The same emptiness rule applies as for every collection here: the element is dropped
      // before filtering only when neither side holds an item.
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      if (IsFiltered(diff))
        return;

      // The flag is saved before it is cleared so the post step below takes the same branch as the
      // pre step.
      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessProtocolLinkCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        // The children's own Visit methods decide about filtering and further depth; this call
        // only decides whether to go one level down at all.
        this.DescendProtocolLinkCollection(diff);
      }

      // The post step is keyed to the saved flag, so it pairs with the PreProcess call above or is
      // skipped together with it.
      if (!skippedFirstElement)
      {
        this.PostProcessProtocolLinkCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a ProtocolLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The ProtocolLinkCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendProtocolLinkCollection(ProtocolLinkCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The child's Visit method does the filtering and the depth bookkeeping, so this loop
          // stays a plain pass over Properties.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a CompanyRevisionInfoCollectionDiff
    /// </summary>
    /// <param name="diff">The CompanyRevisionInfoCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitCompanyRevisionInfoCollection(CompanyRevisionInfoCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      if (IsFiltered(diff))
        return;

      // The flag is saved before it is cleared. The post step below must follow the same branch as
      // the pre step, or mCurDepth drifts by one.
      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessCompanyRevisionInfoCollection(diff);
      }

      // Reaching the depth limit stops only the descent. PreProcess has already run for this
      // element, and PostProcess still will.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendCompanyRevisionInfoCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessCompanyRevisionInfoCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a CompanyRevisionInfoCollectionDiff
    /// </summary>
    /// <param name="diff">The CompanyRevisionInfoCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendCompanyRevisionInfoCollection(CompanyRevisionInfoCollectionDiff diff)
    {
      // With no Properties there is nothing to visit, and the caller's PostProcess still runs
      // afterwards.
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a SubComponentCollectionDiff
    /// </summary>
    /// <param name="diff">The SubComponentCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitSubComponentCollection(SubComponentCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered collection is left out together with everything below it, and it leaves the
      // depth counter and the skip flag untouched.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        // Depth rises by one for each nested element on the path, except for the skipped first
        // element.
        mCurDepth++;
        this.PreProcessSubComponentCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendSubComponentCollection(diff);
      }

      if (!skippedFirstElement)
      {
        // PostProcess runs before the decrement so it sees the same depth as PreProcess.
        this.PostProcessSubComponentCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a SubComponentCollectionDiff
    /// </summary>
    /// <param name="diff">The SubComponentCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendSubComponentCollection(SubComponentCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Children are reached only through Accept, so the child's Visit checks apply to each
          // item.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DiagCommDataConnectorCollectionDiff
    /// </summary>
    /// <param name="diff">The DiagCommDataConnectorCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDiagCommDataConnectorCollection(DiagCommDataConnectorCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering is not reached for null or empty collections, so the filter is never asked about
      // them.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        // PreProcess runs after the increment; inside the hook, mCurDepth is this element's own
        // level.
        this.PreProcessDiagCommDataConnectorCollection(diff);
      }

      // At exactly mMaxDepth the element is still descended; only elements deeper than that keep
      // their children unvisited.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDiagCommDataConnectorCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessDiagCommDataConnectorCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DiagCommDataConnectorCollectionDiff
    /// </summary>
    /// <param name="diff">The DiagCommDataConnectorCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDiagCommDataConnectorCollection(DiagCommDataConnectorCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        // Null child values are skipped silently; they produce no visit and no depth change.
        if (childProperty.Value != null)
        {
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DiagLayerContainerCollectionDiff
    /// </summary>
    /// <param name="diff">The DiagLayerContainerCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDiagLayerContainerCollection(DiagLayerContainerCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered element returns before the skip flag is read, so filtering cannot use up the
      // first-element skip.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      // Only the first element that reaches this point during a walk is treated as the skipped
      // root.
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessDiagLayerContainerCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDiagLayerContainerCollection(diff);
      }

      // Using the saved value keeps the hooks balanced even though the field was cleared before
      // descending.
      if (!skippedFirstElement)
      {
        this.PostProcessDiagLayerContainerCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DiagLayerContainerCollectionDiff
    /// </summary>
    /// <param name="diff">The DiagLayerContainerCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDiagLayerContainerCollection(DiagLayerContainerCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Each child's Visit method restores mCurDepth before returning, so every sibling starts
          // at the same depth.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a VehicleConnectorPinLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The VehicleConnectorPinLinkCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitVehicleConnectorPinLinkCollection(VehicleConnectorPinLinkCollectionDiff diff)
    {
      if (diff == null) { return; }
      // A collection that is null on one side and empty on the other is treated like one that is
      // empty on both sides.
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessVehicleConnectorPinLinkCollection(diff);
      }

      // A skipped first element is checked against the depth it entered with, because it did not
      // increment.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendVehicleConnectorPinLinkCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessVehicleConnectorPinLinkCollection(diff);
        // The decrement restores the entry depth for the caller. Without it, every later sibling
        // would be counted one level deeper.
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a VehicleConnectorPinLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The VehicleConnectorPinLinkCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendVehicleConnectorPinLinkCollection(VehicleConnectorPinLinkCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The order of Accept calls decides the order in which the hooks see the items.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DtcLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The DtcLinkCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDtcLinkCollection(DtcLinkCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering happens before any hook, so a filtered element produces no PreProcess and no
      // PostProcess call.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        // The hook runs before the depth check, so it is called even for elements whose children
        // will not be visited.
        this.PreProcessDtcLinkCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDtcLinkCollection(diff);
      }

      if (!skippedFirstElement)
      {
        // PostProcess follows the descent, so it runs after every visited child has finished its
        // own PostProcess.
        this.PostProcessDtcLinkCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DtcLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The DtcLinkCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDtcLinkCollection(DtcLinkCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The dispatch goes through the child, so an item of any diff type in Properties reaches
          // its own Visit method.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DataRecordCollectionDiff
    /// </summary>
    /// <param name="diff">The DataRecordCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDataRecordCollection(DataRecordCollectionDiff diff)
    {
      if (diff == null) { return; }
      // The emptiness test looks only at Left and Right. Properties is not consulted, so a
      // non-empty collection with no Properties still gets its hooks.
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessDataRecordCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDataRecordCollection(diff);
      }

      // This is the same pairing rule as in every Visit method here: PostProcess and the decrement
      // happen only when PreProcess and the increment did.
      if (!skippedFirstElement)
      {
        this.PostProcessDataRecordCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DataRecordCollectionDiff
    /// </summary>
    /// <param name="diff">The DataRecordCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDataRecordCollection(DataRecordCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The Visit methods accept null, but null values are skipped here because Accept is
          // called on the value itself.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a CaseCollectionDiff
    /// </summary>
    /// <param name="diff">The CaseCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitCaseCollection(CaseCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered element is left out completely, unlike an element past the depth limit, which
      // still gets its hooks.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessCaseCollection(diff);
      }

      // The limit is inclusive; with mMaxDepth 0 and a start depth of 0, only a skipped first
      // element is descended.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendCaseCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessCaseCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a CaseCollectionDiff
    /// </summary>
    /// <param name="diff">The CaseCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendCaseCollection(CaseCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // An override can narrow this loop to chosen items; everything not passed to Accept is
          // then absent from the report.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a FlashdataCollectionDiff
    /// </summary>
    /// <param name="diff">The FlashdataCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitFlashdataCollection(FlashdataCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering sees only non-null collections with at least one item on some side.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessFlashdataCollection(diff);
      }

      // The hooks for this element are unaffected by the limit; only the items below it are cut
      // off.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendFlashdataCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessFlashdataCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a FlashdataCollectionDiff
    /// </summary>
    /// <param name="diff">The FlashdataCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendFlashdataCollection(FlashdataCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The child reached here may be filtered in its own Visit method, in which case nothing
          // is recorded for it.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a PreConditionStateRefCollectionDiff
    /// </summary>
    /// <param name="diff">The PreConditionStateRefCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitPreConditionStateRefCollection(PreConditionStateRefCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtered elements return before the depth bookkeeping, so they need no matching decrement.
      if (IsFiltered(diff))
        return;

      // The flag is saved so the closing branch mirrors the opening branch, whatever the field
      // holds by then.
      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessPreConditionStateRefCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendPreConditionStateRefCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessPreConditionStateRefCollection(diff);
        // After this line mCurDepth equals its value on entry, provided every child Visit restored
        // it too.
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a PreConditionStateRefCollectionDiff
    /// </summary>
    /// <param name="diff">The PreConditionStateRefCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendPreConditionStateRefCollection(PreConditionStateRefCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Accept leads to the child's Visit method, which repeats the null, empty, filter and
          // depth steps for that child.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a ComparamSubsetLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The ComparamSubsetLinkCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitComparamSubsetLinkCollection(ComparamSubsetLinkCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // The filter is consulted once per element, before the hooks; a filtered subtree costs no
      // further work.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessComparamSubsetLinkCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        // The children are visited with mCurDepth already raised for this element.
        this.DescendComparamSubsetLinkCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessComparamSubsetLinkCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a ComparamSubsetLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The ComparamSubsetLinkCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendComparamSubsetLinkCollection(ComparamSubsetLinkCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Null values are passed over, so gaps in Properties never reach a Visit method.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a VehicleConnectorPinCollectionDiff
    /// </summary>
    /// <param name="diff">The VehicleConnectorPinCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitVehicleConnectorPinCollection(VehicleConnectorPinCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered element keeps mSkipFirstElement as it was, so a later element may still be
      // treated as the skipped root.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessVehicleConnectorPinCollection(diff);
      }

      // Depth is compared after the increment, so the value checked is this element's own level.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendVehicleConnectorPinCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessVehicleConnectorPinCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a VehicleConnectorPinCollectionDiff
    /// </summary>
    /// <param name="diff">The VehicleConnectorPinCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendVehicleConnectorPinCollection(VehicleConnectorPinCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Children are visited one after another; each returns with mCurDepth as it found it.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a FlashClassLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The FlashClassLinkCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitFlashClassLinkCollection(FlashClassLinkCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering comes after the emptiness test, so an empty collection returns silently even if
      // the filter would have excluded it.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessFlashClassLinkCollection(diff);
      }

      // Past the limit, this element's hooks still run, which lets a report show that the element
      // changed without listing its contents.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendFlashClassLinkCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessFlashClassLinkCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a FlashClassLinkCollectionDiff
    /// </summary>
    /// <param name="diff">The FlashClassLinkCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendFlashClassLinkCollection(FlashClassLinkCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The items are taken from Properties and not from Left or Right, so only what
          // Properties lists is visited.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a RelatedDocCollectionDiff
    /// </summary>
    /// <param name="diff">The RelatedDocCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitRelatedDocCollection(RelatedDocCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtered elements return early, leaving both state fields exactly as they were on entry.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        // The increment is paired with the decrement below through the saved flag, not through the
        // field.
        mCurDepth++;
        this.PreProcessRelatedDocCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendRelatedDocCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessRelatedDocCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a RelatedDocCollectionDiff
    /// </summary>
    /// <param name="diff">The RelatedDocCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendRelatedDocCollection(RelatedDocCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Null values are skipped; every other value is visited through Accept in enumeration
          // order.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a ItemValueCollectionDiff
    /// </summary>
    /// <param name="diff">The ItemValueCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitItemValueCollection(ItemValueCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // The filter is not asked about collections that are missing or empty on both sides.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessItemValueCollection(diff);
      }

      // Stopping here does not stop siblings; they are checked against the same limit one by one.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendItemValueCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessItemValueCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a ItemValueCollectionDiff
    /// </summary>
    /// <param name="diff">The ItemValueCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendItemValueCollection(ItemValueCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Each child's Visit method brings mCurDepth back before the next item is handed over.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a SdgCollectionDiff
    /// </summary>
    /// <param name="diff">The SdgCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitSdgCollection(SdgCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered element leaves no trace: no hooks, no depth change and no use of the skip flag.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessSdgCollection(diff);
      }

      // Only the descent is conditional; the PostProcess call below does not depend on the depth.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendSdgCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessSdgCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a SdgCollectionDiff
    /// </summary>
    /// <param name="diff">The SdgCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendSdgCollection(SdgCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // This is the only place where children of this collection are reached; an override that
          // skips it hides the whole subtree.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a NotInheritedTableCollectionDiff
    /// </summary>
    /// <param name="diff">The NotInheritedTableCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitNotInheritedTableCollection(NotInheritedTableCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering after the emptiness test means the filter only ever sees collections with at
      // least one item on some side.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessNotInheritedTableCollection(diff);
      }

      // Example: with mMaxDepth 1 and a start depth of 0, this element sits at depth 1 and is
      // descended, while its children sit at depth 2 and are not.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendNotInheritedTableCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessNotInheritedTableCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a NotInheritedTableCollectionDiff
    /// </summary>
    /// <param name="diff">The NotInheritedTableCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendNotInheritedTableCollection(NotInheritedTableCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // The child value is dispatched through Accept, so an override of the child's Descend
          // method takes effect here as well.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a FunctionNodeCollectionDiff
    /// </summary>
    /// <param name="diff">The FunctionNodeCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitFunctionNodeCollection(FunctionNodeCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered collection does not count towards depth, so the elements after it are not
      // shifted.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessFunctionNodeCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendFunctionNodeCollection(diff);
      }

      // The closing hooks depend on the saved copy taken before the flag was cleared.
      if (!skippedFirstElement)
      {
        this.PostProcessFunctionNodeCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a FunctionNodeCollectionDiff
    /// </summary>
    /// <param name="diff">The FunctionNodeCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendFunctionNodeCollection(FunctionNodeCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Skipping null values here keeps the child Visit methods from being entered for absent
          // items.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a StateChartCollectionDiff
    /// </summary>
    /// <param name="diff">The StateChartCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitStateChartCollection(StateChartCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering precedes all state changes, so an early return here needs no clean-up.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessStateChartCollection(diff);
      }

      // The limit is checked once per element, after its own PreProcess has run.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendStateChartCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessStateChartCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a StateChartCollectionDiff
    /// </summary>
    /// <param name="diff">The StateChartCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendStateChartCollection(StateChartCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Order of visits follows Properties; nothing here sorts or removes duplicates.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a ConfigItemCollectionDiff
    /// </summary>
    /// <param name="diff">The ConfigItemCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitConfigItemCollection(ConfigItemCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtered elements are dropped with their children, which the depth limit alone would not
      // do.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessConfigItemCollection(diff);
      }

      // A skipped first element is descended at the entry depth, since it did not increment
      // mCurDepth.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendConfigItemCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessConfigItemCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a ConfigItemCollectionDiff
    /// </summary>
    /// <param name="diff">The ConfigItemCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendConfigItemCollection(ConfigItemCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Each non-null value is visited once per occurrence in Properties; a value listed twice
          // is visited twice.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a NegOutputParamCollectionDiff
    /// </summary>
    /// <param name="diff">The NegOutputParamCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitNegOutputParamCollection(NegOutputParamCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering is reached only for non-null diffs with items on at least one side.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessNegOutputParamCollection(diff);
      }

      // Past the limit, the children are never visited, so they are neither filtered nor given
      // hooks.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendNegOutputParamCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessNegOutputParamCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a NegOutputParamCollectionDiff
    /// </summary>
    /// <param name="diff">The NegOutputParamCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendNegOutputParamCollection(NegOutputParamCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Children reach their own Visit methods through Accept, and those methods do the depth
          // bookkeeping.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a CommRelationCollectionDiff
    /// </summary>
    /// <param name="diff">The CommRelationCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitCommRelationCollection(CommRelationCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered element returns before touching mCurDepth, so no decrement is owed.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessCommRelationCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendCommRelationCollection(diff);
      }

      if (!skippedFirstElement)
      {
        // PostProcess sees the same mCurDepth as the PreProcess call for this element.
        this.PostProcessCommRelationCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a CommRelationCollectionDiff
    /// </summary>
    /// <param name="diff">The CommRelationCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendCommRelationCollection(CommRelationCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Null values are skipped, and all others are handed to Accept in the order given by
          // Properties.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DataObjectPropCollectionDiff
    /// </summary>
    /// <param name="diff">The DataObjectPropCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDataObjectPropCollection(DataObjectPropCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // The filter runs after the null and emptiness tests and before any hook.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessDataObjectPropCollection(diff);
      }

      // Only the descent is guarded; both hooks run for this element regardless of depth.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDataObjectPropCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessDataObjectPropCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DataObjectPropCollectionDiff
    /// </summary>
    /// <param name="diff">The DataObjectPropCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDataObjectPropCollection(DataObjectPropCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // An override that drops this loop leaves the collection's items out of the traversal.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a FunctClassCollectionDiff
    /// </summary>
    /// <param name="diff">The FunctClassCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitFunctClassCollection(FunctClassCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered element keeps the skip flag for the next element that passes.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessFunctClassCollection(diff);
      }

      // The comparison uses this element's own depth, raised above unless it was the skipped first
      // element.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendFunctClassCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessFunctClassCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a FunctClassCollectionDiff
    /// </summary>
    /// <param name="diff">The FunctClassCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendFunctClassCollection(FunctClassCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Each child restores mCurDepth on return, so siblings are all visited at the same
          // level.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DiagVariableProxyCollectionDiff
    /// </summary>
    /// <param name="diff">The DiagVariableProxyCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDiagVariableProxyCollection(DiagVariableProxyCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // A filtered collection is excluded with its whole subtree and changes no state.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessDiagVariableProxyCollection(diff);
      }

      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDiagVariableProxyCollection(diff);
      }

      if (!skippedFirstElement)
      {
        // The hook runs before the decrement, so it reports the same depth as PreProcess.
        this.PostProcessDiagVariableProxyCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DiagVariableProxyCollectionDiff
    /// </summary>
    /// <param name="diff">The DiagVariableProxyCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDiagVariableProxyCollection(DiagVariableProxyCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Null values are passed over; only existing children are visited.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a DynIdDefModeInfoCollectionDiff
    /// </summary>
    /// <param name="diff">The DynIdDefModeInfoCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitDynIdDefModeInfoCollection(DynIdDefModeInfoCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtering happens before the skip flag is read, so it cannot consume the first-element
      // skip.
      if (IsFiltered(diff))
        return;

      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessDynIdDefModeInfoCollection(diff);
      }

      // Elements deeper than mMaxDepth still get both hooks, but their children are not visited.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendDynIdDefModeInfoCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessDynIdDefModeInfoCollection(diff);
        mCurDepth--;
      }
    }

    /// <summary>
    /// The method which gets called to descend into a DynIdDefModeInfoCollectionDiff
    /// </summary>
    /// <param name="diff">The DynIdDefModeInfoCollectionDiff element to descend into (is not null)</param>
    protected virtual void DescendDynIdDefModeInfoCollection(DynIdDefModeInfoCollectionDiff diff)
    {
      if (diff.Properties == null) { return; }

      foreach (var childProperty in diff.Properties)
      {
        if (childProperty.Value != null)
        {
          // Accept leads to the child's Visit method, which applies its own checks before any
          // hook.
          childProperty.Value.Accept(this);
        }
      }
    }
    /// <summary>
    /// The method which gets called to visit a EcuGroupCollectionDiff
    /// </summary>
    /// <param name="diff">The EcuGroupCollectionDiff diff element to visit (may be null)</param>
    /// <remarks>
    /// <code>
    /// VisitXXXCollection(XXXCollection);      // Visit method. Does filtering and checks for null
    /// |---PreProcessXXXCollection();          // Pre processing work, arbitrary code
    /// |---DescendXXXCollection();             // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingElse(XCollection[1]);    // for collections the individual items are visited
    /// |---PostProcessXXXCollection();         // Post processing work, arbitrary code
    /// </code>
    /// This is different for single XXXDiff (no collection) elements:
    /// <code>
    /// VisitXXX(XXXDiff);                      // Visit method. Filtering and checks for null
    /// |---PreProcessXXX();                    // Pre processing work, arbitrary code
    /// |---DescendXXX();                       // Implements the descend. Override if you want to change default behaviour.
    /// |   |---VisitsomethingSingle(XXXDiff.ShortName);   // for single children those get visited (not the collections)
    /// |---PostProcessXXX();                   // Post processing work, arbitrary code
    /// </code>
    /// </remarks>  
    public void VisitEcuGroupCollection(EcuGroupCollectionDiff diff)
    {
      if (diff == null) { return; }
      if (((diff.Left == null) ||
            (diff.Left.Count() == 0)) &&
          ((diff.Right == null) ||
            (diff.Right.Count() == 0))) { return; }

      // Filtered elements return before the hooks and leave mCurDepth and mSkipFirstElement
      // unchanged.
      if (IsFiltered(diff))
        return;

      // The saved flag decides the post step below, so PostProcess and the decrement stay paired
      // with PreProcess and the increment.
      var skippedFirstElement = mSkipFirstElement;
      if (mSkipFirstElement)
      {
        mSkipFirstElement = false;
      }
      else
      {
        mCurDepth++;
        this.PreProcessEcuGroupCollection(diff);
      }

      // Only the descent depends on the limit; PostProcess below runs either way.
      if (mCurDepth <= mMaxDepth)
      {
        this.DescendEcuGroupCollection(diff);
      }

      if (!skippedFirstElement)
      {
        this.PostProcessEcuGroupCollection(diff);
        // This restores the entry depth so the caller and later siblings see the level they
        // started at.
        mCurDepth--;
      }
    }
  }
}
