/*
 * Models a base variant diagnostic layer. On top of the hierarchy element data it keeps variable
 * groups, diagnostic variable proxies, authentication method strings, access levels, parent
 * references and an optional dynamically defined spec. Parsed children arrive through HandleTag
 * and HandleString, which first offer each tag to the base classes and only then handle the
 * dynamic spec and authentication-method tags here. The copy constructor deep-copies each
 * collection with this object as the new owner. CloneDiagLayer lets code that holds only a
 * VDiagLayer obtain a VBaseVariant copy.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VBaseVariant : VHierarchyElement
    {
        #region Constructor/Destructor

       public VBaseVariant(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());
            mVariableGroupCollection = new VVariableGroupCollection(this);
            mDiagVariableProxyCollection = new VDiagVariableProxyCollection(this);
            mAutMethods = new VStringCollection(this);
            mAccessLevelCollection = new VAccessLevelCollection(this);
            mParentRefCollection = new VParentRefCollection(this);
        }

       /// <summary>
       /// Each collection is rebuilt from the source's collection and owned by the copy. The
       /// dynamic spec is cloned only when present; otherwise it stays null.
       /// </summary>
       public VBaseVariant(VBaseVariant iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            mDiagVariableProxyCollection = new VDiagVariableProxyCollection(iRhs.DiagVariableProxyCollection(), this);
            mVariableGroupCollection = new VVariableGroupCollection(iRhs.VariableGroupCollection(), this);
            mAutMethods = new VStringCollection(iRhs.AutMethods(), this);
            mAccessLevelCollection = new VAccessLevelCollection(iRhs.AccessLevelCollection(), this);
            mParentRefCollection = new VParentRefCollection(iRhs.ParentRefCollection(), this);

            if (iRhs.HasDynDefinedSpec()) { VDynDefinedSpec v = iRhs.GetDynDefinedSpec().Clone(this); mDynDefinedSpec = v; }
        }

		public VBaseVariant Clone( VOdxElement iParent )
		{
			return new VBaseVariant( this, iParent );
		}

		#endregion

		#region Clone()

		/// <summary>
		/// This is the virtual entry point for callers that only know the layer type; it forwards
		/// to the typed Clone.
		/// </summary>
		public override VDiagLayer CloneDiagLayer( VOdxElement iParent )
		{
			return Clone( iParent );
		}

		#endregion

        #region Properties

		/// <summary>
		/// optional sub element
		/// </summary>
      public VDynDefinedSpec GetDynDefinedSpec()
		{
			return mDynDefinedSpec;
		}
      public void SetDynDefinedSpec(VDynDefinedSpec iDynDefinedSpec)
		{
			// In edit mode the old spec is visited by an IdRefMapRemover for the root before the
			// field is overwritten, while it is still reachable from here.
			if( mDynDefinedSpec != null && IsInEditMode )
				mDynDefinedSpec.Accept( new IdRefMapRemover( GetRootElement() ) );
			mDynDefinedSpec = iDynDefinedSpec;
			OnChanged();
			// The new spec is registered and its links resolved only after assignment and
			// OnChanged. Passing null simply clears the spec.
			if( iDynDefinedSpec != null && IsInEditMode )
			{
				InvokeIdRefMapAdderAndLinkResolver( iDynDefinedSpec );
			}
		}
		public bool HasDynDefinedSpec()
		{
			return ( mDynDefinedSpec != null );
		}
		protected VDynDefinedSpec mDynDefinedSpec;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VVariableGroupCollection VariableGroupCollection()
		{
			return mVariableGroupCollection;
		}
		public bool HasVariableGroupCollection()
		{
			return ( mVariableGroupCollection.Count() > 0 );
		}
		protected VVariableGroupCollection mVariableGroupCollection;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VDiagVariableProxyCollection DiagVariableProxyCollection()
		{
			return mDiagVariableProxyCollection;
		}
		public bool HasDiagVariableProxyCollection()
		{
			return ( mDiagVariableProxyCollection.Count() > 0 );
		}
		protected VDiagVariableProxyCollection mDiagVariableProxyCollection;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VStringCollection AutMethods()
		{
			return mAutMethods;
		}
		public bool HasAutMethods()
		{
			return ( mAutMethods.Count() > 0 );
		}
		protected VStringCollection mAutMethods;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VAccessLevelCollection AccessLevelCollection()
		{
			return mAccessLevelCollection;
		}
		public bool HasAccessLevelCollection()
		{
			return ( mAccessLevelCollection.Count() > 0 );
		}
		protected VAccessLevelCollection mAccessLevelCollection;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VParentRefCollection ParentRefCollection()
		{
			return mParentRefCollection;
		}
		public bool HasParentRefCollection()
		{
			return ( mParentRefCollection.Count() > 0 );
		}
		protected VParentRefCollection mParentRefCollection;

		#endregion

		#region Accept()

		public override void Accept( VDiagLayerVisitor visitor )
		{
			visitor.VisitBaseVariant( this );
		}

		public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitBaseVariant( this );
		}

		#endregion

		public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
		{
			// Base classes get the first chance, so tags such as admin data are consumed by
			// VDiagLayer before this switch is reached.
			if( base.HandleTag( iTagEnum, iElement ) ) return true;

			switch( iTagEnum )
			{
				case VOdxTagEnum.OT_DynDefinedSpec:
					{
						VDynDefinedSpec v = iElement as VDynDefinedSpec;
						// A dynamic spec tag that carries an element of another type is rejected
						// with false instead of being stored.
						if( v == null ) return false;
						SetDynDefinedSpec( v );
					}
					break;
				default:
					return false;
			}
			return true;
		}

		public override bool HandleString( VOdxTagEnum iTagEnum, string iValue )
		{
			if( base.HandleString( iTagEnum, iValue ) ) return true;

			switch( iTagEnum )
			{
				case VOdxTagEnum.OT_AutMethods:
					{
						// The text is passed to mAutMethods.Add rather than assigned to a field,
						// so the element can hold several authentication methods.
						mAutMethods.Add( iValue );
					}
					break;
				default:
					return false;
			}

			return true;
		}
	}
}
