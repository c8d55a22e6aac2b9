using System;

namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// FUNCTIONAL-GROUP diagnostic layer: it adds proxies, access levels, parent refs, authentication
  /// methods and variable groups to the hierarchy element.
  /// </summary>
  [Serializable]
  public class VFunctionalGroup : VHierarchyElement
  {
    #region Constructors and Copy-Constructor & Clone

    /// <summary>
    /// Constructor (used by the child elements)
    /// </summary>
    public VFunctionalGroup(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
      : base(iOdxElement)
    {
      SetOdxTag(iOdxTagEnum);
      SetRootElement(iOdxElement.GetRootElement());

      // All collections are created right away and are never null, so the Has* methods only need
      // to check the count.
      mDiagVariableProxyCollection = new VDiagVariableProxyCollection(this);
      mAccessLevelCollection = new VAccessLevelCollection(this);
      mParentRefCollection = new VParentRefCollection(this);
      mAutMethods = new VStringCollection(this);
      mVariableGroupCollection = new VVariableGroupCollection(this);
    }

    /// <summary>
    /// Copy-Constructor
    /// </summary>
    public VFunctionalGroup(VFunctionalGroup iRhs, VOdxElement iParent)
      : base(iRhs, iParent)
    {
      // Each collection is deep-copied with this group as its parent, so edits to the clone do not
      // reach the source.
      mDiagVariableProxyCollection = new VDiagVariableProxyCollection(iRhs.DiagVariableProxyCollection(), this);
      mVariableGroupCollection = new VVariableGroupCollection(iRhs.VariableGroupCollection(), this);
      mAccessLevelCollection = new VAccessLevelCollection(iRhs.AccessLevelCollection(), this);
      mAutMethods = new VStringCollection(iRhs.AutMethods(), this);
      mParentRefCollection = new VParentRefCollection(iRhs.ParentRefCollection(), this);
    }

    /// <summary>
    /// Initiates the creation of a Clone.
    /// </summary>
    public VFunctionalGroup Clone(VOdxElement iParent)
    {
      return new VFunctionalGroup(this, iParent);
    }

    /// <summary>
    /// Returns the typed clone through the layer-level clone, so callers that clone generic layers
    /// keep the concrete type.
    /// </summary>
    public override VDiagLayer CloneDiagLayer(VOdxElement iParent)
    {
      return this.Clone(iParent);
    }

    #endregion

    #region Getter/Setter for Child Element DIAG-VARIABLE-PROXYS
    /// <summary>
    /// Returns a collection containing all child elements DIAG-VARIABLE-PROXY
    /// </summary>
    /// <returns>the collection of all child elements</returns>
    public VDiagVariableProxyCollection DiagVariableProxyCollection()
    {
      return mDiagVariableProxyCollection;
    }

    /// <summary>
    /// Determines if the child element DIAG-VARIABLE-PROXY has been set,
    /// because it is optional and/or needs to be manually resolved, see also <see cref="DiagVariableProxyCollection"/>.
    /// </summary>
    /// <returns>true if one or more child elements are set, false if not</returns>
    public bool HasDiagVariableProxyCollection()
    {
      // An empty collection counts as not set, so it is treated the same as a missing element.
      return mDiagVariableProxyCollection.Count() > 0;
    }

    #endregion

    #region Getter/Setter for Child Element ACCESS-LEVELS
    /// <summary>
    /// Returns a collection containing all child elements ACCESS-LEVEL
    /// </summary>
    /// <returns>the collection of all child elements</returns>
    public VAccessLevelCollection AccessLevelCollection()
    {
      return mAccessLevelCollection;
    }

    /// <summary>
    /// Determines if the child element ACCESS-LEVEL has been set,
    /// because it is optional and/or needs to be manually resolved, see also <see cref="AccessLevelCollection"/>.
    /// </summary>
    /// <returns>true if one or more child elements are set, false if not</returns>
    public bool HasAccessLevelCollection()
    {
      return mAccessLevelCollection.Count() > 0;
    }

    #endregion

    #region Getter/Setter for Child Element PARENT-REFS
    /// <summary>
    /// Returns a collection containing all child elements PARENT-REF
    /// </summary>
    /// <returns>the collection of all child elements</returns>
    public VParentRefCollection ParentRefCollection()
    {
      return mParentRefCollection;
    }

    /// <summary>
    /// Determines if the child element PARENT-REF has been set,
    /// because it is optional and/or needs to be manually resolved, see also <see cref="ParentRefCollection"/>.
    /// </summary>
    /// <returns>true if one or more child elements are set, false if not</returns>
    public bool HasParentRefCollection()
    {
      return mParentRefCollection.Count() > 0;
    }

    #endregion

    #region Getter/Setter for Child Element AUT-METHODS
    /// <summary>
    /// Returns a collection containing all child elements AUT-METHOD
    /// </summary>
    /// <returns>the collection of all child elements</returns>
    public VStringCollection AutMethods()
    {
      return mAutMethods;
    }

    /// <summary>
    /// Determines if the child element AUT-METHOD has been set,
    /// because it is optional and/or needs to be manually resolved, see also <see cref="AutMethods"/>.
    /// </summary>
    /// <returns>true if one or more child elements are set, false if not</returns>
    public bool HasAutMethods()
    {
      return mAutMethods.Count() > 0;
    }

    #endregion

    #region Getter/Setter for Child Element VARIABLE-GROUPS
    /// <summary>
    /// Returns a collection containing all child elements VARIABLE-GROUP
    /// </summary>
    /// <returns>the collection of all child elements</returns>
    public VVariableGroupCollection VariableGroupCollection()
    {
      return mVariableGroupCollection;
    }

    /// <summary>
    /// Determines if the child element VARIABLE-GROUP has been set,
    /// because it is optional and/or needs to be manually resolved, see also <see cref="VariableGroupCollection"/>.
    /// </summary>
    /// <returns>true if one or more child elements are set, false if not</returns>
    public bool HasVariableGroupCollection()
    {
      return mVariableGroupCollection.Count() > 0;
    }

    #endregion

    #region Accept(Visitor)

    public override void Accept(VDiagLayerVisitor visitor)
    {
      visitor.VisitFunctionalGroup(this);
    }

    public override void Accept(VOdxElementVisitor visitor)
    {
      visitor.VisitFunctionalGroup(this);
    }

    /// <summary>
    /// This function is called from the parent element during parsing to delegate the
    /// handling of a child element to the child element itself.
    /// </summary>
    /// <param name="iTagEnum">tag name</param>
    /// <param name="iElement">the parsed element</param>
    /// <returns>false if the element could not be handled</returns>
    public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
    {
      // No child element tags are handled here beyond those the hierarchy base handles.
      if (base.HandleTag(iTagEnum, iElement)) return true;

      return false;
    }

    public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
    {
      // The base handles its string tags first; only AUT-METHODS values are kept here.
      if (base.HandleString(iTagEnum, iValue)) { return true; }

      switch (iTagEnum)
      {
        case VOdxTagEnum.OT_AutMethods:
          // Each value is appended, so repeated tags add more entries, duplicates included.
          mAutMethods.Add(iValue);
          break;
        default:
          return false;
      }
      return true;
    }

    #endregion

    protected VDiagVariableProxyCollection mDiagVariableProxyCollection; // (\e optional) no additional data needed apart from id and t
    protected VAccessLevelCollection mAccessLevelCollection; // (\e optional) no additional data needed apart from id and t
    protected VParentRefCollection mParentRefCollection; // (\e optional) no additional data needed apart from id and t
    protected VStringCollection mAutMethods;// (0..N) of 'OT_String', (\e optional) no additional data needed apart from id and t
    protected VVariableGroupCollection mVariableGroupCollection; // (\e optional) no additional data needed apart from id and t
  }
}
