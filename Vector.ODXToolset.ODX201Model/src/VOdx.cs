using System;
using System.Collections.Generic;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// The VOdx class represents the root element of an ODX file. It contains all other ODX-elements.
    /// </summary>
    [Serializable]
    public class VOdx : VOdxElement, IEventPublisher
    {
        /// <summary>
        /// Delegate type for the event below; a caller attaches its handler to receive the model's
        /// events.
        /// </summary>
        public delegate void PublishOdxEventHandler(VOdxBaseEvent baseEvent);

        /// <summary>
        /// Raised by Publish, e.g. for each link ResolveReferences(false) could not resolve; with no
        /// handler attached, Publish does nothing.
        /// </summary>
        public event PublishOdxEventHandler OdxEvent;

        protected VComparamSpecCollection       mComparamSpecCollection;
        protected VDiagLayerContainerCollection mDiagLayerContainerCollection;
        protected VFlashCollection              mFlashCollection;
        protected VMultipleEcuJobSpecCollection mMultipleEcuJobSpecCollection;
        protected VUnresolvedIdRefCollection    mUnresolvedIdRefCollection;
        protected VVehicleInfoSpecCollection    mVehicleInfoSpecCollection;


        /// <summary>
        /// Starts as LF_UserDefinedLinking in the main constructor and is reset to that value by
        /// ResetLinkingType.
        /// </summary>
        protected VLinkingType mLinkingType; //!< Linking-type for the entire ODX file
        protected string mModelVersion; //!< This string may represent an arbitrary version of the content of the Datamodel. Could be e.g. the version of an ODX-file
        protected VOdxLinkSet mOdxlinkSet; //!< OdxLinkSet to be published
        protected VIdRefMap mIdRefMap;

        protected VAbstractSnrefResolver mSnrefResolver;

        /// <summary>
        /// One entry per file read into this model; the copy constructor starts the copy with an
        /// empty list rather than sharing the source's entries.
        /// </summary>
        protected List<VOdxFileInfo> mOdxFileInfoList;

        /// <summary>
        /// Holds endModelMode after the main constructor until a real mode is assigned through
        /// ModelMode.
        /// </summary>
        protected VModelMode mModelMode;

        protected ModelCacheFactory mModelCacheFactory;
        
        /// <summary>
        /// This enumeration indicates the linking method used for linking this object's aggregations.
        /// </summary>
        public enum VLinkingType
        {
            LF_LayerBasedLinking, //!< Link objects in the same layer
            LF_ContainerBasedLinking, //!< Link objects in the same container, file will be treated as containers
            LF_UserDefinedLinking, //!< Link objects if object specific code is added to TestOdxLink-method
            /// <summary>
            /// Count marker, not a real linking type; SetLinkingType does not reject it.
            /// </summary>
            endLinkingType //!< Number of enumeration locations.
        };

        /// <summary>
        /// Enumeration for current model mode.
        /// </summary>
        public enum VModelMode
        {
            /// <summary>
            /// Read mode for writing ODX documentation.
            /// </summary>
            MM_ReadMode,
            /// <summary>
            /// Edit mode for e.g. LDB generation.
            /// </summary>
            MM_EditMode,
            /// <summary>
            /// Number of enumeration locations.
            /// </summary>
            endModelMode
        }


        /// <summary>
        /// constructor
        /// </summary>
        public VOdx(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(new VOdxFileInfo())
        {
            // The tag is set and the root is fixed to this instance before any collection is
            // built, because each collection is created with this object as its owner.
            SetOdxTag(iOdxTagEnum);
            SetRootElement(this);

            mComparamSpecCollection       = new VComparamSpecCollection(this);
            mDiagLayerContainerCollection = new VDiagLayerContainerCollection(this);
            mFlashCollection              = new VFlashCollection(this);
            mMultipleEcuJobSpecCollection = new VMultipleEcuJobSpecCollection(this);
            // This is the only collection built without an owner reference.
            mUnresolvedIdRefCollection    = new VUnresolvedIdRefCollection();
            mVehicleInfoSpecCollection    = new VVehicleInfoSpecCollection(this);

            mLinkingType = VLinkingType.LF_UserDefinedLinking;

            mOdxlinkSet = new VOdxLinkSet();
            mIdRefMap = new VIdRefMap();
            // Null until Intialize is called, so GetSnrefResolver must be checked for null before
            // use.
            mSnrefResolver = null;

            mOdxFileInfoList = new List<VOdxFileInfo>();
            // endModelMode marks that no mode has been chosen yet.
            mModelMode = VModelMode.endModelMode;

            mModelCacheFactory = new ModelCacheFactory();
        }


        /// <summary>
        /// copy constructor
        /// </summary>
        /// <param name="iRhs">Object to copy</param>
        public VOdx(VOdx iRhs, VOdxElement iParent) :
            base(iRhs, iParent)
        {
            // The link set and id-ref map are rebuilt empty rather than copied, because references
            // in the copy must be resolved against its own elements.
            mOdxlinkSet = new VOdxLinkSet();
            mIdRefMap = new VIdRefMap();

            // The root must point to the copy before the collections are copied, since each copied
            // collection takes this instance as its owner.
            SetRootElement(this);
            mModelVersion = iRhs.GetModelVersion();

            mLinkingType = iRhs.GetLinkingType();

            // Each collection is copied through its copy constructor and reparented to the new
            // root.
            mDiagLayerContainerCollection = new VDiagLayerContainerCollection(iRhs.DiagLayerContainerCollection(), this);
            mComparamSpecCollection       = new VComparamSpecCollection(iRhs.ComparamSpecCollection(), this);
            mVehicleInfoSpecCollection    = new VVehicleInfoSpecCollection(iRhs.VehicleInfoSpecCollection(), this);
            mFlashCollection              = new VFlashCollection(iRhs.FlashCollection(), this);
            mMultipleEcuJobSpecCollection = new VMultipleEcuJobSpecCollection(iRhs.MultipleEcuJobSpecCollection(), this);
            mUnresolvedIdRefCollection    = new VUnresolvedIdRefCollection();

            // The resolver reference is shared with the source object, not duplicated.
            mSnrefResolver = iRhs.mSnrefResolver;
            mOdxFileInfoList = new List<VOdxFileInfo>();
            // The copy gets a fresh file info, and the base constructor's value is replaced.
            mOdxFileInfo = new VOdxFileInfo();

            mModelMode = iRhs.ModelMode;

            // The cache factory is never shared, so cached data of the source is not seen by the
            // copy.
            mModelCacheFactory = new ModelCacheFactory();
        }


        /// <summary>
        /// clone method (using copy-constructor)
        /// </summary>
        public VOdx Clone()
        {
            // Passing null as the parent makes the clone a detached root.
            return new VOdx( this, null );
        }


        /// <summary>
        /// Get method for mComparamSpecs collection
        /// </summary>
        public VComparamSpecCollection ComparamSpecCollection()
        {
            return mComparamSpecCollection;
        }

        
        /// <summary>
        /// Get method for mDiagLayerContainerCollection collection
        /// </summary>
        public VDiagLayerContainerCollection DiagLayerContainerCollection()
        {
            return mDiagLayerContainerCollection;
        }

        
        /// <summary>
        /// Get method for mFlashCollection collection
        /// </summary>
        public VFlashCollection FlashCollection()
        {
            return mFlashCollection;
        }

        
        /// <summary>
        /// Get method for MultipleEcuJobSpecCollection collection
        /// </summary>
        public VMultipleEcuJobSpecCollection MultipleEcuJobSpecCollection()
        {
            return mMultipleEcuJobSpecCollection;
        }

        
        /// <summary>
        /// Get method for UnresolvedIdRefCollection collection
        /// </summary>
        public VUnresolvedIdRefCollection UnresolvedIdRefCollection()
        {
            return mUnresolvedIdRefCollection;
        }


        /// <summary>
        /// Get method for mVehicleInfoSpecCollection collection
        /// </summary>
        public VVehicleInfoSpecCollection VehicleInfoSpecCollection()
        {
            return mVehicleInfoSpecCollection;
        }

        
        /// <summary>
        /// Get method for LinkingType flag
        /// </summary>
        public VLinkingType GetLinkingType()
        {
            return mLinkingType;
        }


        /// <summary>
        /// Reset method for LinkingType flag to default value
        /// </summary>
        public void ResetLinkingType()
        {
            this.mLinkingType = VLinkingType.LF_UserDefinedLinking;
            // OnChanged is raised even when the value does not change.
            OnChanged();
        }


        /// <summary>
        /// Set method for LinkingType flag
        /// </summary>
        /// <param name="iLinkingType">The linking type to be set</param>
        /// <remarks>The range of values is not checked inside this method!</remarks>
        public void SetLinkingType(VLinkingType iLinkingType)
        {
            this.mLinkingType = iLinkingType;
            OnChanged();
        }


        /// <summary>
        /// Get method for ModelVersion string
        /// </summary>
        /// <returns>A string object containing the model version</returns>
        public string GetModelVersion()
        {
            return this.mModelVersion;
        }


        /// <summary>
        /// Set method for ModelVersion string
        /// </summary>
        /// <param name="iModelVersion">The model version string</param>
        public void SetModelVersion(string iModelVersion)
        {
            // Null is accepted; GetModelVersion returns null until this is called.
            this.mModelVersion = iModelVersion;
            OnChanged();
        }


        /// <summary>
        /// Get method for mIdRefMap (used for resolving IdRef/LinkIdRef references)
        /// </summary>
        public VIdRefMap GetIdRefMap()
        {
            return mIdRefMap;
        }


        /// <summary>
        /// Accessor for mOdxlinkSet
        /// </summary>
        public VOdxLinkSet OdxLinkSet()
        {
            return mOdxlinkSet;
        }


        /// <summary>
        /// Initialize context for further operations
        /// </summary>
        /// <param name="iResolver">Object used for resolving sNREF references</param>
        public void Intialize(VAbstractSnrefResolver iResolver)
        {
            mSnrefResolver = iResolver;
        }


        /// <summary>
        /// Accessor for mSnrefResolver
        /// </summary>
        public VAbstractSnrefResolver GetSnrefResolver()
        {
            return mSnrefResolver;
        }


        /// <summary>
        /// Get/set mode of the model
        /// </summary>
        public VModelMode ModelMode
        {
            get { return mModelMode; }
            // No validation: endModelMode can be set back.
            set { mModelMode = value; }
        }
        
        
        /// <summary>
        /// This method is used to insert ODX-elements to the appropriate collection
        /// </summary>
        /// <param name="iTagEnum">OdxTag indicating the element to be added</param>
        /// <param name="iElement">Object to be added to this object's data structure</param>
        /// <returns>Returns true, if iElement has been added, false otherwise</returns>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            // Every category follows the same rule: a wrong element type returns false, an element
            // already in the collection is marked complete and is not added again, and a new
            // element is appended.
            switch (iTagEnum)
            {

                case VOdxTagEnum.OT_DiagLayerContainer:
                    {
                        VDiagLayerContainer tmpDiagLayerContainer = iElement as VDiagLayerContainer;
                        if (tmpDiagLayerContainer == null)
                        {
                            return false;
                        }

                        // Contains uses the collection's own equality, so an element found here is
                        // the earlier stub instance, not necessarily iElement itself.
                        if (mDiagLayerContainerCollection.Contains(tmpDiagLayerContainer))
                        {
                            // Seeing the full tag for an element already present turns its stub
                            // into a complete element, and true is returned without adding a
                            // duplicate.
                            tmpDiagLayerContainer.IsStubOnly = false;
                            return true;
                        }

                        this.mDiagLayerContainerCollection.Add(tmpDiagLayerContainer);

                        break;
                    }

                case VOdxTagEnum.OT_ComparamSpec:
                    {
                        VComparamSpec tmpComparamSpec = iElement as VComparamSpec;
                        if (tmpComparamSpec == null)
                        {
                            return false;
                        }

                        if (mComparamSpecCollection.Contains(tmpComparamSpec))
                        {
                            tmpComparamSpec.IsStubOnly = false;
                            return true;
                        }

                        this.mComparamSpecCollection.Add(tmpComparamSpec);

                        break;
                    }

                case VOdxTagEnum.OT_VehicleInfoSpec:
                    {
                        VVehicleInfoSpec tmpVehicleInfoSpec = iElement as VVehicleInfoSpec;
                        if (tmpVehicleInfoSpec == null)
                        {
                            return false;
                        }

                        if (mVehicleInfoSpecCollection.Contains(tmpVehicleInfoSpec))
                        {
                            tmpVehicleInfoSpec.IsStubOnly = false;
                            return true;
                        }

                        this.mVehicleInfoSpecCollection.Add(tmpVehicleInfoSpec);

                        break;
                    }

                case VOdxTagEnum.OT_Flash:
                    {
                        VFlash tmpFlash = iElement as VFlash;
                        if (tmpFlash == null)
                        {
                            return false;
                        }

                        if (mFlashCollection.Contains(tmpFlash))
                        {
                            tmpFlash.IsStubOnly = false;
                            return true;
                        }

                        this.mFlashCollection.Add(tmpFlash);

                        break;
                    }


                case VOdxTagEnum.OT_MultipleEcuJobSpec:
                    {
                        VMultipleEcuJobSpec tmpMultipleEcuJobSpec = iElement as VMultipleEcuJobSpec;
                        if (tmpMultipleEcuJobSpec == null)
                        {
                            return false;
                        }

                        if (mMultipleEcuJobSpecCollection.Contains(tmpMultipleEcuJobSpec))
                        {
                            tmpMultipleEcuJobSpec.IsStubOnly = false;
                            return true;
                        }

                        this.mMultipleEcuJobSpecCollection.Add(tmpMultipleEcuJobSpec);

                        break;
                    }


                // Tags that are not one of the five categories are rejected, so the caller can
                // handle them elsewhere.
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        
        /// <summary>
        /// Dispatcher for Visitor-pattern (used to invoke specific overload)
        /// </summary>
        /// <param name="visitor">Any class implementing the abstract typ VElementVisitor</param>
        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitOdx( this );
        }


        /// <summary>
        /// Processes the event in the class in order to provide a central
        /// way to resolve issues or liquidate a DataModel.
        /// </summary>
        /// <param name="baseEvent">Event that will be processed.</param>
        public void Publish(VOdxBaseEvent baseEvent)
        {
            // With no subscribers the event is dropped silently.
            if (OdxEvent != null)
            {
                OdxEvent(baseEvent);
            }
        }

        /// <summary>
        /// Getter/setter for list of source information. Each element of the list contains information about
        /// an odx file that was read for filling this instance of VOdx.
        /// </summary>
        public virtual List<VOdxFileInfo> OdxFileInfoList
        {
            get { return mOdxFileInfoList; }
            // The setter replaces the reference and can store null; it does not copy the list.
            set { mOdxFileInfoList = value; }
        }

        /// <summary>
        /// returns the ModelCacheFactory
        /// </summary>
        /// <returns>the ModelCacheFactory</returns>
        public ModelCacheFactory GetModelCacheFactory()
        {
            return this.mModelCacheFactory;
        }
    }
}
