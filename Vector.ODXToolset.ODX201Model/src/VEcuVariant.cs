/*
 * Models an ECU variant layer on top of VHierarchyElement. It owns collections of variant
 * patterns, variable groups, diag variable proxies, AutMethods strings, access levels and parent
 * refs, plus an optional VDynDefinedSpec. During loading, HandleTag and HandleString give the base
 * hierarchy first claim on each tag and only then handle OT_DynDefinedSpec and OT_AutMethods.
 * SetDynDefinedSpec keeps the root's id/ref map in step when the spec is replaced in edit mode.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VEcuVariant : VHierarchyElement
    {
        // DIAG-LAYER
        #region Zusätzliche Members

        protected VDynDefinedSpec mDynDefinedSpec;
        protected VEcuVariantPatternCollection mEcuVariantPatternCollection;
        protected VVariableGroupCollection mVariableGroupCollection;
        protected VDiagVariableProxyCollection mDiagVariableProxyCollection;
        /// <summary>
        /// Plain strings, one entry added by HandleString for each OT_AutMethods value.
        /// </summary>
        protected VStringCollection mAutMethods;
        protected VAccessLevelCollection mAccessLevelCollection;
        /// <summary>
        /// Parent references owned by this variant; HasParentRefCollection tests it for emptiness.
        /// </summary>
        protected VParentRefCollection mParentRefCollection;
        #endregion

        /// <summary>
        /// Starts with all six collections empty and no DynDefinedSpec, so HasDynDefinedSpec is
        /// false until a spec is set or parsed.
        /// </summary>
        public VEcuVariant(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mEcuVariantPatternCollection = new VEcuVariantPatternCollection(this);
            mVariableGroupCollection = new VVariableGroupCollection(this);
            mDiagVariableProxyCollection = new VDiagVariableProxyCollection(this);
            mAutMethods = new VStringCollection(this);
            mAccessLevelCollection = new VAccessLevelCollection(this);
            mParentRefCollection = new VParentRefCollection(this);
        }

        /// <summary>
        /// Every collection is copy-constructed from the source with this variant as owner. The
        /// DynDefinedSpec is cloned only when the source has one; otherwise it stays null.
        /// </summary>
        public VEcuVariant(VEcuVariant iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            this.mDiagVariableProxyCollection = new VDiagVariableProxyCollection(iRhs.DiagVariableProxyCollection(), this);
            this.mVariableGroupCollection = new VVariableGroupCollection(iRhs.VariableGroupCollection(), this);
            this.mEcuVariantPatternCollection = new VEcuVariantPatternCollection(iRhs.EcuVariantPatternCollection(), this);
            this.mAutMethods = new VStringCollection(iRhs.AutMethods(), this);
            this.mAccessLevelCollection = new VAccessLevelCollection(iRhs.AccessLevelCollection(), this);
            this.mParentRefCollection = new VParentRefCollection(iRhs.ParentRefCollection(), this);
            if (iRhs.HasDynDefinedSpec())
            {
                VDynDefinedSpec lDynDefinedSpec = iRhs.GetDynDefinedSpec().Clone(this);
                mDynDefinedSpec = lDynDefinedSpec;
            }
            
        }
        

        public VEcuVariant Clone(VOdxElement iParent)
        {
            return new VEcuVariant(this, iParent);
        }

        #region DiagLayer

        public override VDiagLayer CloneDiagLayer(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VDynDefinedSpec GetDynDefinedSpec()
        {
            return mDynDefinedSpec;
        }

        /// <summary>
        /// Replaces the optional spec. In edit mode the old spec is unregistered before the swap
        /// and the new one registered after it, and OnChanged fires between the two. Passing null
        /// clears the spec and registers nothing.
        /// </summary>
        public void SetDynDefinedSpec(VDynDefinedSpec iDynDefinedSpec)
        {
            if (mDynDefinedSpec != null)
            {
                if (IsInEditMode)
                {
                    mDynDefinedSpec.Accept(new IdRefMapRemover(GetRootElement()));
                }
            }
            mDynDefinedSpec = iDynDefinedSpec;
            OnChanged();
            if (iDynDefinedSpec != null)
            {
                if (IsInEditMode)
                {
                    InvokeIdRefMapAdderAndLinkResolver(iDynDefinedSpec);
                }
            }

        }
        
        /// <summary>
        /// Null means no spec, and GetDynDefinedSpec then returns null.
        /// </summary>
        public bool HasDynDefinedSpec()
        {
            return mDynDefinedSpec != null;
        }

        public VEcuVariantPatternCollection EcuVariantPatternCollection()
        {
            return mEcuVariantPatternCollection;
        }

        public bool HasEcuVariantPatternCollection()
        {
            // Both constructors create this collection, so the Has methods here test for
            // emptiness, not presence.
            return mEcuVariantPatternCollection.Count() > 0;
        }

        public VVariableGroupCollection VariableGroupCollection()
        {
            return mVariableGroupCollection;
        }

        public bool HasVariableGroupCollection()
        {
            return mVariableGroupCollection.Count() > 0;
        }

        public VDiagVariableProxyCollection DiagVariableProxyCollection()
        {
            return mDiagVariableProxyCollection;
        }

        public bool HasDiagVariableProxyCollection()
        {
            return mDiagVariableProxyCollection.Count() > 0;
        }

        public VStringCollection AutMethods()
        {
            return mAutMethods;
        }

        public bool HasAutMethods()
        {
            return mAutMethods.Count() > 0;
        }

        public VAccessLevelCollection AccessLevelCollection()
        {
            return mAccessLevelCollection;
        }

        public bool HasAccessLevelCollection()
        {
            return mAccessLevelCollection.Count() > 0;
        }

        public VParentRefCollection ParentRefCollection()
        {
            return mParentRefCollection;
        }

        public bool HasParentRefCollection()
        {
            return mParentRefCollection.Count() > 0;
        }

        #endregion

        #region overrides

        public override void Accept(VDiagLayerVisitor visitor)
        {
            visitor.VisitEcuVariant(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuVariant(this);
        }

        #region HandleSomething

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement)) // verarbeite die Tags des Parents zuerst (alle verarbeiten ihre Parents zuerst, so dass im Endeffekt DiagService den Tag verarbeitet)
                return true;

            // Reached only for tags the base hierarchy did not handle.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_DynDefinedSpec:
                    // An OT_DynDefinedSpec tag carrying some other element type is declined
                    // instead of being stored.
                    VDynDefinedSpec lDynDefinedSpec = iElement as VDynDefinedSpec;
                    if (lDynDefinedSpec == null)
                    {
                        return false;
                    }
                    // Routed through SetDynDefinedSpec so that parsing in edit mode registers the
                    // spec as an edit would; a second such tag replaces the first.
                    this.SetDynDefinedSpec(lDynDefinedSpec);
                    break;

                default:
                    return false;
            }
            return true;
        }

        #endregion

        #region HandleText


        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            if (base.HandleString(iTagEnum, iValue)) // verarbeite die Tags des Parents zuerst (alle verarbeiten ihre Parents zuerst, so dass im Endeffekt DiagService den Tag verarbeitet)
                return true;


            // Only strings the base hierarchy declined arrive here.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_AutMethods:
                    // Each value is appended, so repeated OT_AutMethods tags accumulate in
                    // document order.
                    mAutMethods.Add(iValue);
                    break;

                default:
                    return false;
            }
            return true;
        }

        #endregion

        #endregion
    }
}
