/*
 * Adds communication parameter references and ECU shared data links to the diagnostic layer base.
 * Both collections are created empty for new elements and are deep-copied, owned by the new
 * element, in the copy constructor. HandleTag consumes nothing itself and returns whatever
 * VDiagLayer decides.
 */
using System;
using System.Linq;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
   [Serializable]
   public abstract class VHierarchyElement : VDiagLayer
   {
		#region Constructor/Destructor

		public VHierarchyElement( VOdxElement iOdxElement )
			: base( iOdxElement )
		{
			SetRootElement( iOdxElement.GetRootElement() );
			mComparamRefCollection = new VComparamRefCollection( this );
			mEcuSharedDataLinkCollection = new VEcuSharedDataLinkCollection( this );
		}

		public VHierarchyElement( VHierarchyElement iRhs, VOdxElement iParent )
			: base( iRhs, iParent )
		{
			mComparamRefCollection = new VComparamRefCollection( iRhs.ComparamRefCollection(), this );
			mEcuSharedDataLinkCollection = new VEcuSharedDataLinkCollection( iRhs.EcuSharedDataLinkCollection(), this );
		}

		#endregion

		#region Properties

		/// <summary>
		/// optional sub element
		/// </summary>
		public VComparamRefCollection ComparamRefCollection()
		{
			return mComparamRefCollection;
		}
		public bool HasComparamRefCollection()
		{
			return ( mComparamRefCollection.Count() > 0 );
		}
		protected VComparamRefCollection mComparamRefCollection;

		/// <summary>
		/// optional sub element
		/// </summary>
		public VEcuSharedDataLinkCollection EcuSharedDataLinkCollection()
		{
			return mEcuSharedDataLinkCollection;
		}
		public bool HasEcuSharedDataLinkCollection()
		{
			return ( mEcuSharedDataLinkCollection.Count() > 0 );
		}
		protected VEcuSharedDataLinkCollection mEcuSharedDataLinkCollection;

		#endregion

		public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
		{
			// No tag is handled at this level, so the result is the base class's answer, and
			// subclasses then try their own tags.
			if( base.HandleTag( iTagEnum, iElement ) ) return true;

			return false;
		}
	}
}
