/*
 * Models an ECU-shared-data diagnostic layer by extending VDiagLayer with two owned collections,
 * diag variable proxies and variable groups, and leaves all tag handling to the base layer. The
 * creating constructor sets the tag and root element and starts both collections empty. The
 * copying constructor builds each collection from the source's with this layer as owner, so the
 * clone has its own. CloneDiagLayer gives code that holds only a VDiagLayer a typed copy, and both
 * Accept overloads route their visitor to VisitEcuSharedData.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VEcuSharedData : VDiagLayer
    {
        // DIAG-LAYER
        #region Zusätzliche Members

        protected VDiagVariableProxyCollection mDiagVariableProxyCollection;
        /// <summary>
        /// Like the proxy collection, it is created by both constructors and owned by this layer.
        /// </summary>
        protected VVariableGroupCollection mVariableGroupCollection;

        #endregion



        public VEcuSharedData(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mDiagVariableProxyCollection = new VDiagVariableProxyCollection(this);
            mVariableGroupCollection = new VVariableGroupCollection(this);

        }

        public VEcuSharedData(VEcuSharedData iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Collections are copy-constructed with this layer as the new owner, after the base
            // has copied the shared diag-layer state.
            mDiagVariableProxyCollection = new VDiagVariableProxyCollection(iRhs.DiagVariableProxyCollection(), this);
            mVariableGroupCollection = new VVariableGroupCollection(iRhs.VariableGroupCollection(), this);
            

        }

        public VEcuSharedData Clone(VOdxElement iParent)
        {
            return new VEcuSharedData(this, iParent);

        }
        #region DiagLayer

        public override VDiagLayer CloneDiagLayer(VOdxElement iParent)
        {
            return Clone(iParent);
        }

        public VDiagVariableProxyCollection DiagVariableProxyCollection()
        {
            return mDiagVariableProxyCollection;
        }

        public bool HasDiagVariableProxyCollection()
        {
            // Both constructors create the collection, so this tests for emptiness, not existence.
            return mDiagVariableProxyCollection.Count() > 0;
        }
        public VVariableGroupCollection VariableGroupCollection()
        {
            return mVariableGroupCollection;
        }

        public bool HasVariableGroupCollection()
        {
            return mVariableGroupCollection.Count() > 0;
        }

        #endregion








        #region overrides

        public override void Accept(VDiagLayerVisitor visitor)
        {
            visitor.VisitEcuSharedData(this);
        }


        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitEcuSharedData(this);
        }


        #region HandleSomething

        /// <summary>
        /// Every tag goes to VDiagLayer.HandleTag. This layer adds no tags of its own, so the
        /// result equals the base result.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement)) // verarbeite die Tags des Parents zuerst (alle verarbeiten ihre Parents zuerst, so dass im Endeffekt DiagService den Tag verarbeitet)
                return true;
            return false;
        }
        #endregion
        #endregion

    }
}
