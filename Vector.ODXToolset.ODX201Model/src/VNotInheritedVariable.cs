using System;


namespace Vector.ODXToolset.ODX201Model
{

	/// <summary>
	/// A VNotInheritedVariable represents denotes a diag variable reference which is not
	/// inherited to other diag layers (i.e. the variable is only valid 
	/// for this diag layer) (ODX: Not-Inherited-VARIABLE)
	/// </summary>
	[Serializable]
	public class VNotInheritedVariable : VOdxElement
	{
		public VNotInheritedVariable( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
			: base( iOdxElement )
		{
			SetOdxTag( iOdxTagEnum );
			SetRootElement( iOdxElement.GetRootElement() );
		}

		public VNotInheritedVariable( VNotInheritedVariable iRhs, VOdxElement iParent )
			: base( iRhs, iParent )
		{
			if ( iRhs.HasDiagVariableSnref() )
			{
				// The link is cloned with this element as owner, so the copy shares no link object
				// with the source.
				VDiagVariableLink copy = iRhs.GetDiagVariableSnref().Clone( this );
				mDiagVariableSnref = copy;
			}
		}

		public VNotInheritedVariable Clone( VOdxElement iParent )
		{
			return new VNotInheritedVariable( this, iParent );
		}

		/// <summary>
		/// Returns the diag variable snref (ODX: DIAG-VARIABLE-SNREF).
		/// which is not inherited to other diag layers (i.e. the variable is only valid
		/// for this disag layer)
		/// </summary>
		/// <returns>Defined not inheried diag variable.</returns>
		public VDiagVariableLink GetDiagVariableSnref()
		{
			return mDiagVariableSnref;
		}

		/// <summary>
		/// Sets the diag variable snref.
		/// </summary>
		/// <param name="iDiagVariableSnref">The new value</param>
		public void SetDiagVariableSnref( VDiagVariableLink iDiagVariableSnref )
		{
			// Before the link is replaced, the old ODX link is taken out of its target's reference
			// list, so the target no longer lists a link this element has dropped.
			if (mDiagVariableSnref != null && mDiagVariableSnref.HasLink() && mDiagVariableSnref.GetLink().IsOdxlink())
			{
				VOdxlink lOdxLink = mDiagVariableSnref.GetLink().GetAsOdxlink();
				if (mDiagVariableSnref.GetLink().GetAsOdxlink().HasReferencable())
				{
					IReferencable Reference = mDiagVariableSnref.GetLink().GetAsOdxlink().GetReferencable();
					Reference.References().Remove(lOdxLink);
				}
			}
			// A null argument clears the link; HasDiagVariableSnref then returns false.
			mDiagVariableSnref = iDiagVariableSnref;

			OnChanged();
		}

		/// <summary>
		/// Returns true if diag variable snref has been set.
		/// </summary>
		/// <returns>True if object available.</returns>
		public bool HasDiagVariableSnref()
		{
			return !( mDiagVariableSnref == null );
		}

		public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitNotInheritedVariable( this );
		}

		public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
		{
			switch ( iTagEnum )
			{
				case VOdxTagEnum.OT_DiagVariableSnref:
					VDiagVariableLink lDiagSnref = iElement as VDiagVariableLink;
					if ( lDiagSnref == null )
					{
						return false;
					}
					// A parsed link replaces any earlier one through the setter, which also
					// unhooks the earlier link's back-reference.
					SetDiagVariableSnref( lDiagSnref );
					break;
				default: return false;
			}

			return true;
		}

		protected VDiagVariableLink mDiagVariableSnref = null;
	}

}
