/*
 * Holds a signature entry made of a session sub-element type and a base-member string. It has the
 * same shape as the checksum entry, and each setter raises the change event. During parsing only
 * the BASE-MEMBER string is accepted. The public GetType returns the enum and hides
 * Object.GetType, so which method runs depends on the static type of the reference.
 */
namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class VFwSignature : VOdxElement
    {

        /// <summary>
        /// endSessionSubElemType marks the type as unset; ResetType writes it back and raises a
        /// change.
        /// </summary>
        protected VSessionSubElemType mType; //default = #IMPLIED; 
        protected string mBaseMember; //default = "";

        public VFwSignature( VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum )
            : base( iOdxElement )
        {
            SetOdxTag( iOdxTagEnum );
            SetRootElement( iOdxElement.GetRootElement() );
            // init with default values
            mType = VSessionSubElemType.endSessionSubElemType;
            mBaseMember = "";

        }
        public VFwSignature( VFwSignature iRhs, VOdxElement iParent )
            : base( iRhs, iParent )
        {
            mBaseMember = iRhs.GetBaseMember();
            // Because iRhs is typed VFwSignature, this resolves to the enum getter and not to
            // Object.GetType.
            mType = iRhs.GetType();
        }

        public VFwSignature Clone( VOdxElement iParent )
        {
            return new VFwSignature( this, iParent );
        }

        public VSessionSubElemType GetType()
        {
            return mType;
        }
        public void SetType( VSessionSubElemType iType )
        {
            mType = iType;
            OnChanged();
        }
        public void ResetType()
        {
            mType = VSessionSubElemType.endSessionSubElemType;
            OnChanged();
        }
        public string GetBaseMember()
        {
            return mBaseMember;

        }
        public void SetBaseMember( string iBaseMember )
        {
            mBaseMember = iBaseMember;
            OnChanged();
        }
        public override void Accept( VOdxElementVisitor visitor )
        {
            visitor.VisitFwSignature( this );
        }
        public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
        {
            // No child element is accepted, so every call returns false.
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
            switch ( iTagEnum )
            {
                // BASE-MEMBER goes through SetBaseMember, so parsing it also raises the change
                // event.
                case VOdxTagEnum.OT_BaseMember:
                    {
                        SetBaseMember( iValue );
                        break;
                    }
                default:
                    {
                        // Unknown string tags return false so the caller can report or skip them.
                        return false;

                    }
            }
            return true;
        }
    }
}
