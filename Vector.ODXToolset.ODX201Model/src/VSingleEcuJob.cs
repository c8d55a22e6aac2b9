/*
 * Models a single-ECU job as a serializable diagnostic communication. It owns input, output and
 * negative-output parameter collections, a program-code collection and a reduced-result flag. It
 * acts both as a VDiagComm and as an IDiagCommProxy. Its type queries report a single-ECU job and
 * return null or false for the diag-service and diag-comm-reference kinds. Clone, CloneDiagComm
 * and CloneDiagCommProxy all end in the copy constructor, which deep-copies each collection under
 * the new job. Two Accept overloads dispatch to the two visitor types.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public class VSingleEcuJob : VDiagComm, IDiagCommProxy
   {
      protected VInputParamCollection mInputParamCollection;
      protected VNegOutputParamCollection mNegOutputParamCollection;
      protected VOutputParamCollection mOutputParamCollection;
      protected VProgCodeCollection mProgCodeCollection;
      /// <summary>
      /// False unless set through the setter overload or copied from a source job.
      /// </summary>
      protected bool mIsReducedResultEnabled;

      /// <summary>
      /// Creates all four collections empty with this job as their parent, after the tag and root
      /// element are set.
      /// </summary>
      public VSingleEcuJob( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum ) : base( iOdxElement )
      {
         SetOdxTag( iOdxTagEnum );
         SetRootElement( iOdxElement.GetRootElement() );
         mInputParamCollection = new VInputParamCollection( this );
         mNegOutputParamCollection = new VNegOutputParamCollection( this );
         mOutputParamCollection = new VOutputParamCollection( this );
         mProgCodeCollection = new VProgCodeCollection( this );
         mIsReducedResultEnabled = false;
      }

      /// <summary>
      /// Each collection is rebuilt from the source's collection with this copy as parent; the flag
      /// is copied by value.
      /// </summary>
      public VSingleEcuJob( VSingleEcuJob iRhs, VOdxElement iParent ) : base( iRhs, iParent )
      {
         mProgCodeCollection = new VProgCodeCollection( iRhs.ProgCodeCollection(), this );
         mInputParamCollection = new VInputParamCollection( iRhs.InputParamCollection(), this );
         mOutputParamCollection = new VOutputParamCollection( iRhs.OutputParamCollection(), this );
         mNegOutputParamCollection = new VNegOutputParamCollection( iRhs.NegOutputParamCollection(), this );
         mIsReducedResultEnabled = iRhs.IsReducedResultEnabled();
      }

      public VSingleEcuJob Clone( VOdxElement iParent )
      {
          return new VSingleEcuJob( this, iParent );
      }

      /// <summary>
      /// Lets code holding only a VDiagComm obtain a deep copy that is still a VSingleEcuJob.
      /// </summary>
      public override VDiagComm CloneDiagComm( VOdxElement iParent )
      {
          return Clone( iParent );
      }

      /// <summary>
      /// The proxy-level clone returns the same deep copy as Clone.
      /// </summary>
      public IDiagCommProxy CloneDiagCommProxy( VOdxElement iParent )
      {
          return Clone( iParent );
      }

      #region ACCESSORS

      // OBJECT LIST
      public VInputParamCollection InputParamCollection()
      {
         return mInputParamCollection;
      }

      // OBJECT LIST
      public bool HasInputParamCollection()
      {
         return mInputParamCollection.Count() > 0;
      }
      // OBJECT LIST
      public VNegOutputParamCollection NegOutputParamCollection()
      {
         return mNegOutputParamCollection;
      }

      // OBJECT LIST
      public bool HasNegOutputParamCollection()
      {
         return mNegOutputParamCollection.Count() > 0;
      }
      // OBJECT LIST
      public VOutputParamCollection OutputParamCollection()
      {
         return mOutputParamCollection;
      }

      // OBJECT LIST
      public bool HasOutputParamCollection()
      {
         return mOutputParamCollection.Count() > 0;
      }
      // OBJECT LIST
      public VProgCodeCollection ProgCodeCollection()
      {
         return mProgCodeCollection;
      }


      /// <summary>
      /// The getter and setter share one name and differ only by parameter; the setter overload
      /// raises OnChanged.
      /// </summary>
      public bool IsReducedResultEnabled()
      {
          return mIsReducedResultEnabled;
      }

      public void IsReducedResultEnabled( bool iIsReducedResultEnabled )
      {
          this.mIsReducedResultEnabled = iIsReducedResultEnabled;
        OnChanged();
      }

      #endregion

      // RECURSIVE METHODS

      #region I_DIAG_COMM_INHERITANCE

      public override void Accept( VDiagCommVisitor visitor )
      {
         // Dispatch for VDiagCommVisitor; the overload below serves VOdxElementVisitor, and the
         // two are separate entry points.
         visitor.VisitSingleEcuJob( this );
      }


      #endregion

      #region I_ODX_ELEMENT_INHERITANCE
      public override void Accept( VOdxElementVisitor visitor )
      {
         visitor.VisitSingleEcuJob( this );
      }

      /// <summary>
      /// These proxy queries let callers tell the kind apart without casting; this type answers
      /// only IsSingleEcuJob with true.
      /// </summary>
      public bool IsDiagService( )
      {
         return false;
      }

      public VDiagService GetAsDiagService( )
      {
         return null;
      }
      public bool IsSingleEcuJob()
      {
         return true;
      }

      public VSingleEcuJob GetAsSingleEcuJob()
      {
         return this;
      }
      public bool IsDiagCommRef( )
      {
         return false;
      }

      public VDiagCommLink GetAsDiagCommRef( )
      {
         return null;
      }

      /// <summary>
      /// A job handles no child tags itself, so only tags accepted by VDiagComm's HandleTag return
      /// true.
      /// </summary>
      public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
      {
         if( base.HandleTag( iTagEnum, iElement ) )
         {
            return true;
         }

         return false;
      }
      #endregion
   }
}
