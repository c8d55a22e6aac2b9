/*
 * A logical-link variant that adds an optional semantic text, tracked by a separate has-flag.
 * Parsing hands each tag to the base logical link first, and only then handles the SEMANTIC string
 * here. CloneLogicalLink lets code holding a base reference copy it as this concrete type. Both
 * visitor kinds are routed to their gateway logical link methods.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class VGatewayLogicalLink : VLogicalLink
    {

        protected string mSemantic = ""; //default = "";// Attribute of type teText; 
        /// <summary>
        /// The flag, not the string, decides whether a semantic is present, so an empty string with
        /// the flag set counts as present.
        /// </summary>
        protected bool mHasSemantic = false;

        public VGatewayLogicalLink( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
            : base( iOdxElement )
        {
            SetOdxTag( iOdxTagEnum );
            SetRootElement( iOdxElement.GetRootElement() );
            // init with default values
            mHasSemantic=false;

        }
        public VGatewayLogicalLink( VGatewayLogicalLink iRhs, VOdxElement iParent )
            : base( iRhs, iParent )
        {
            mSemantic = iRhs.GetSemantic();
            // The text and the flag are copied separately, so the clone matches the source's
            // present or absent state exactly.
            mHasSemantic=iRhs.HasSemantic();

        }
        public VGatewayLogicalLink Clone( VOdxElement iParent )
        {
            return new VGatewayLogicalLink( this, iParent );
        }
		public override VLogicalLink CloneLogicalLink( VOdxElement iParent )
        {
			return Clone(iParent);
        }
        public string GetSemantic()
        {
            return mSemantic;
        }
        public void SetSemantic( string iSemantic )
        {
            // A null argument clears the flag, while an empty string sets it. For example,
            // SetSemantic("") makes HasSemantic return true.
            mHasSemantic=(iSemantic==null)?false:true;
            mSemantic = iSemantic;
            OnChanged();
        }
        public bool HasSemantic()
        {
            return mHasSemantic;
        }
        public void ResetSemantic()
        {
            // Only the flag is cleared; GetSemantic still returns the old text, so callers need
            // HasSemantic to tell whether a value is set.
            mHasSemantic = false;

            OnChanged();
        }
        public override void Accept( VLogicalLinkVisitor visitor )
        {
            visitor.VisitGatewayLogicalLink( this );
        }
        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitGatewayLogicalLink( this );
        }

        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
        {
            // The base class gets the first chance, so tags that it handles never reach the switch
            // below.
            if ( base.HandleTag( iTagEnum, iElement ) )
            {
                return true;
            }
            switch ( iTagEnum )
            {
                default:
                    {
                        return false;
                    }
            }
        }
        public override bool HandleString( VOdxTagEnum iTagEnum, string iValue )
        {
            // Strings that the base logical link handles take precedence; only SEMANTIC is added
            // at this level.
            if ( base.HandleString( iTagEnum, iValue ) )
            {
                return true;
            }
            switch ( iTagEnum )
            {
                case VOdxTagEnum.OT_Semantic:
                    {
                        SetSemantic( iValue );
                        break;
                    }

                default:
                    {
                        return false;

                    }
            }
            return true;
        }
    }
}
