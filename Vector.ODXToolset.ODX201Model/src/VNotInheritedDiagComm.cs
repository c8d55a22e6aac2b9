using System;

namespace Vector.ODXToolset.ODX201Model
{

	/// <summary>
	/// A VNotInheritedDiagComm represents denotes a diag communcation service reference which is not
	/// inherited to other diag layers (i.e. the service is only valid 
	/// for this diag layer) (ODX: NOT-INHERITED-DIAG-COMM)
	/// </summary>
	[Serializable]
	public class VNotInheritedDiagComm : VOdxElement
	{
		public VNotInheritedDiagComm( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
			: base( iOdxElement )
		{
			SetOdxTag( iOdxTagEnum );
			SetRootElement( iOdxElement.GetRootElement() );
		}

		public VNotInheritedDiagComm( VNotInheritedDiagComm iRhs, VOdxElement iParent )
			: base( iRhs, iParent )
		{
			if ( iRhs.HasDiagCommSnref() )
			{
				// The link is cloned with this element as owner, so the copy shares no link object
				// with the source.
				VDiagCommLink copy = iRhs.GetDiagCommSnref().Clone( this );
				mDiagCommSnref = copy;
			}
		}

		public VNotInheritedDiagComm Clone( VOdxElement iParent )
		{
			return new VNotInheritedDiagComm( this, iParent );
		}

		/// <summary>
		/// Returns the diag comm snref (ODX: DIAG-COMM-SNREF).
		/// which is not inherited to other diag layers (i.e. the service is only valid
		/// for this disag layer)
		/// </summary>
		/// <returns>Defined not inheried diag comm.</returns>
		public VDiagCommLink GetDiagCommSnref()
		{
			return mDiagCommSnref;
		}

		/// <summary>
		/// Sets the diag service snref.
		/// </summary>
		/// <param name="iDiagCommSnref">The new value</param>
		public void SetDiagCommSnref( VDiagCommLink iDiagCommSnref )
		{
			// Before the link is replaced, the old ODX link is taken out of its target's reference
			// list, so the target no longer lists a link this element has dropped.
			if (mDiagCommSnref != null && mDiagCommSnref.HasLink() && mDiagCommSnref.GetLink().IsOdxlink())
			{
				VOdxlink lOdxLink = mDiagCommSnref.GetLink().GetAsOdxlink();
				if (mDiagCommSnref.GetLink().GetAsOdxlink().HasReferencable())
				{
					IReferencable Reference = mDiagCommSnref.GetLink().GetAsOdxlink().GetReferencable();
					Reference.References().Remove(lOdxLink);
				}
			}
			// A null argument clears the link; HasDiagCommSnref then returns false.
			mDiagCommSnref = iDiagCommSnref;

			OnChanged();
		}

		/// <summary>
		/// Returns true if diag service snref has been set.
		/// </summary>
		/// <returns>True if object available.</returns>
		public bool HasDiagCommSnref()
		{
			return !( mDiagCommSnref == null );
		}

		public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitNotInheritedDiagComm( this );
		}

		public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
		{
			switch ( iTagEnum )
			{
				case VOdxTagEnum.OT_DiagCommSnref:
					VDiagCommLink lDiagSnref = iElement as VDiagCommLink;
					if ( lDiagSnref == null )
					{
						return false;
					}
					// A parsed link replaces any earlier one through the setter, which also
					// unhooks the earlier link's back-reference.
					SetDiagCommSnref( lDiagSnref );
					break;
				default: return false;
			}

			return true;
		}

		protected VDiagCommLink mDiagCommSnref = null;
	}

}
