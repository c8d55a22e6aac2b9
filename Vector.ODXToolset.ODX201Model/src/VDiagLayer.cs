/*
 * Forms the abstract base of the diagnostic layers. It holds admin data, a data dictionary spec,
 * company data, functional classes, requests, responses, diagnostic communication proxies, an
 * optional OID and the ID under which odxlinks find the layer. As an IReferencable it keeps
 * incoming links in mReferences and delegates registration and ID changes to
 * VReferencableImplemenation. In edit mode, the setters for optional single children unregister
 * the old subtree and then register and resolve the new one. Renaming in edit mode also refreshes
 * every resolved layer link in the root's link set. Subclasses supply the typed clone and the
 * layer-visitor dispatch.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public abstract class VDiagLayer : VQualified, IReferencable
   {
		#region Constructor/Destructor

		/// <summary>
		/// All collections start empty and are owned by this layer, and the OID starts out absent.
		/// </summary>
		public VDiagLayer( VOdxElement iOdxElement )
			: base( iOdxElement )
		{
			SetRootElement( iOdxElement.GetRootElement() );
			mReferences = new VOdxlinkCollection( this );
			mCompanyDataCollection = new VCompanyDataCollection( this );
			mFunctClassCollection = new VFunctClassCollection( this );
         mResponseCollection = new VResponseCollection(this);
			mRequestCollection = new VRequestCollection( this );
			mDiagCommProxyCollection = new VDiagCommProxyCollection( this );
			mHasOid = false;
		}

		public VDiagLayer( VDiagLayer iRhs, VOdxElement iParent )
			: base( iRhs, iParent )
		{
			mResponseCollection = new VResponseCollection( iRhs.ResponseCollection(), this);
         mCompanyDataCollection = new VCompanyDataCollection(iRhs.CompanyDataCollection(), this );
			mFunctClassCollection = new VFunctClassCollection( iRhs.FunctClassCollection(), this );
			mDiagCommProxyCollection = new VDiagCommProxyCollection( iRhs.DiagCommProxyCollection(), this );
			mRequestCollection = new VRequestCollection( iRhs.RequestCollection(), this );

			// The ID is copied unchanged, so until SetId is called the copy carries the same ID as
			// its source.
			mId = iRhs.GetId();
			// Incoming references are not copied: links that point at the source stay with the
			// source, and the copy starts with none.
			mReferences = new VOdxlinkCollection(this);
			mHasOid = iRhs.HasOid();
			mOid = iRhs.GetOid();

			if( iRhs.HasAdminData() ) { VAdminData v = iRhs.GetAdminData().Clone( this ); mAdminData = v; }
			if( iRhs.HasDiagDataDictionarySpec() ) { VDiagDataDictionarySpec v = iRhs.GetDiagDataDictionarySpec().Clone( this ); mDiagDataDictionarySpec = v; }
		}

		#endregion

      #region Clone()

      public abstract VDiagLayer CloneDiagLayer(VOdxElement iParent);

      #endregion

      #region Accept()

      public abstract void Accept( VDiagLayerVisitor visitor );

      #endregion

		#region Properties

      /// <summary>
		/// optional sub element
		/// </summary>
      public VAdminData GetAdminData()
		{
			return mAdminData;
		}

      public void SetAdminData(VAdminData iAdminData)
		{
			// The order of edit-mode bookkeeping matters. The old admin data leaves the root's ID
			// and reference maps before the field changes, and the new one is added and its links
			// resolved after OnChanged.
			if( mAdminData != null && IsInEditMode )
				mAdminData.Accept( new IdRefMapRemover( GetRootElement() ) );
			mAdminData = iAdminData;
			OnChanged();
			if( iAdminData != null && IsInEditMode )
			{
				InvokeIdRefMapAdderAndLinkResolver( iAdminData );
			}
		}
		
		public bool HasAdminData()
		{
			return ( mAdminData != null );
		}
		protected VAdminData mAdminData;

		/// <summary>
		/// optional sub element
		/// </summary>
      public VDiagDataDictionarySpec GetDiagDataDictionarySpec()
		{
			return mDiagDataDictionarySpec;
		}

      public void SetDiagDataDictionarySpec(VDiagDataDictionarySpec iDiagDataDictionarySpec)
		{
			if( mDiagDataDictionarySpec != null && IsInEditMode )
				mDiagDataDictionarySpec.Accept( new IdRefMapRemover( GetRootElement() ) );
			mDiagDataDictionarySpec = iDiagDataDictionarySpec;
			OnChanged();
			if( iDiagDataDictionarySpec != null && IsInEditMode )
			{
				InvokeIdRefMapAdderAndLinkResolver( iDiagDataDictionarySpec );
			}
		}
		public bool HasDiagDataDictionarySpec()
		{
			return ( mDiagDataDictionarySpec != null );
		}
		protected VDiagDataDictionarySpec mDiagDataDictionarySpec;

      /// <summary>
		/// unmarshalled xsd tag:
		/// <xsd:element name="REFS" type="odxlink" minOccurs="0"  maxOccurs="unbounded"/>
		/// </summary>
		public VOdxlinkCollection References()
		{
			return mReferences;
		}
		protected VOdxlinkCollection mReferences;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VCompanyDataCollection CompanyDataCollection()
		{
			return mCompanyDataCollection;
		}
		public bool HasCompanyDataCollection()
		{
			return ( mCompanyDataCollection.Count() > 0 );
		}
		protected VCompanyDataCollection mCompanyDataCollection;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VFunctClassCollection FunctClassCollection()
		{
			return mFunctClassCollection;
		}
		public bool HasFunctClassCollection()
		{
			return ( mFunctClassCollection.Count() > 0 );
		}
		protected VFunctClassCollection mFunctClassCollection;


      /// <summary>
      /// optional sub element
      /// </summary>
      public VResponseCollection ResponseCollection()
      {
         return mResponseCollection;
      }
      protected VResponseCollection mResponseCollection;

      /// <summary>
      /// optional sub element
      /// </summary>
      public VRequestCollection RequestCollection()
      {
         return mRequestCollection;
      }
      public bool HasRequestCollection()
      {
         return (mRequestCollection.Count() > 0);
      }
      protected VRequestCollection mRequestCollection;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VDiagCommProxyCollection DiagCommProxyCollection()
		{
			return mDiagCommProxyCollection;
		}
		public bool HasDiagCommProxyCollection()
		{
			return ( mDiagCommProxyCollection.Count() > 0 );
		}
		protected VDiagCommProxyCollection mDiagCommProxyCollection;

		/// <summary>
		/// OID
		/// </summary>
		public string GetOid()
		{
			return mOid;
		}
		public void SetOid(string iOid)
		{
			// A null OID clears the flag. ResetOid clears only the flag and leaves mOid readable
			// through GetOid.
			mHasOid = (null != iOid);
			mOid = iOid;
			OnChanged();
		}
		public bool HasOid()
		{
			return mHasOid;
		}
		public void ResetOid()
		{
			mHasOid = false;
			OnChanged();
		}
		protected string mOid;
		protected bool mHasOid;

		/// <summary>
		/// ID of the XML document. The ID shall be unique in the whole XML or ODX document.
		/// </summary>
		public string GetId()
		{
			return mId;
		}
		public void SetId(string iId)
		{
			// The previous ID is kept so that IdHasChanged receives the old value, while this
			// element already carries the new one.
			string old = mId;
			mId = iId;
			OnChanged();
			VReferencableImplemenation.IdHasChanged( this, old );
		}
		protected string mId;

		#endregion

		public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
		{
			// Tags that the base class accepts are handled there. For the two tags below, an
			// element of the wrong type returns false and changes nothing.
			if( base.HandleTag( iTagEnum, iElement ) ) return true;

			switch( iTagEnum )
			{
				case VOdxTagEnum.OT_AdminData:
					{
						VAdminData v = iElement as VAdminData;
						if( v == null ) return false;
						SetAdminData( v );
					}
					break;
				case VOdxTagEnum.OT_DiagDataDictionarySpec:
					{
						VDiagDataDictionarySpec v = iElement as VDiagDataDictionarySpec;
						if( v == null ) return false;
						SetDiagDataDictionarySpec( v );
					}
					break;
				default:
					return false;
			}

			return true;
		}

		#region Implementation of IReferencable

		public VOdxElement GetOdxElement()
		{
			return this;
		}

		public void Register( VOdxlink iOdxlinkToRegister )
		{
			// Registration and deregistration live in VReferencableImplemenation rather than being
			// coded in each layer.
			VReferencableImplemenation.Register( this, iOdxlinkToRegister );
		}

		public void DeRegister( VOdxlink iOdxlinkToRegister )
		{
			VReferencableImplemenation.DeRegister( this, iOdxlinkToRegister );
		}

		#endregion

		public override void SetShortName( string iShortName )
		{
			if( IsInEditMode )
			{
            // References are resolved before the rename, so each link already holds its target
            // when its properties are refreshed from it below.
            GetRootElement().OdxLinkSet().ResolveReferences(true);
				base.SetShortName( iShortName );

				foreach( VOdxlink l in GetRootElement().OdxLinkSet().OdxlinkSet )
				{
					// Only resolved links whose document type is a layer are refreshed. A link
					// whose docref now equals the new short name also marks its file as modified.
					if(  l.HasReferencable() &&
						 l.GetDoctype() == VDoctype.DO_Layer )
					{
                  l.UpdatePropertiesFromReferencable(l.GetReferencable());

                  if (l.GetDocref().Equals(iShortName))
                  {
                     l.OdxFileInfo.IsModified = true;
                  }
					}
				}
			}
			else
			{
				// Outside edit mode only the name changes, and the links are left as they are.
				base.SetShortName( iShortName );
			}
		}
   }
}
