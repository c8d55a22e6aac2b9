/*
 * Holds a qualified element with two optional strings, an origin and an OID, each paired with a
 * flag that records whether it is set. A setter derives the flag from whether the string is null,
 * and a reset clears only the flag. During parsing the base VQualified gets each string first; the
 * origin is taken here from OT_Origin.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
    [Serializable]
    public class VSwVariable : VQualified
    {
        #region Constructors

        public VSwVariable(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);

            SetRootElement(iOdxElement.GetRootElement());

            // Both flags start false, so a freshly parsed element reports neither value until a
            // setter runs.
            mHasOid = false;

            mHasOrigin = false;

        }

        public VSwVariable(VSwVariable iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Strings and flags are copied separately, so a reset value keeps its string and stays
            // reset in the copy.
            mOrigin = iRhs.GetOrigin();
            mHasOrigin = iRhs.HasOrigin();
            mHasOid = iRhs.HasOid();
            mOid = iRhs.GetOid();
        }

        #endregion



        ///<summary>
        ///Performs a deep clone on this object
        ///</summary>
        ///<param name="iParent">
        ///The parent of the cloned object
        ///</param>
        ///<returns>
        ///Deep copy
        ///</returns>
        public VSwVariable Clone(VOdxElement iParent)
        {
            return new VSwVariable(this, iParent);
        }

        #region ODX-Elements

        protected bool mHasOid;

        protected bool mHasOrigin;

        protected string mOid;

        protected string mOrigin;




        #endregion

        #region Getter and Setter

        public string GetOid()
        {
            return mOid;
        }
        public void SetOid(string iOid)
        {
            // A null argument clears the flag; any other string, empty included, sets it.
            mHasOid = !(iOid == null);
            mOid = iOid;
            OnChanged();
        }

        public bool HasOid()
        {
            return mHasOid;
        }

        public void ResetOid()
        {
            // Only the flag is cleared; mOid keeps its string and GetOid still returns it.
            mHasOid = false;
            OnChanged();
        }

        public string GetOrigin()
        {
            return mOrigin;
        }

        public void SetOrigin(string iOrigin)
        {
            mHasOrigin = !(iOrigin == null);
            mOrigin = iOrigin;
            OnChanged();
        }

        public bool HasOrigin()
        {
            return mHasOrigin;
        }
        public void ResetOrigin()
        {
            // As with ResetOid, GetOrigin still returns the old string after this.
            mHasOrigin = false;
            OnChanged();
        }

        #endregion


        #region Accept and HandleTag

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitSwVariable(this);
        }
        public override System.Boolean HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            if (base.HandleTag(iTagEnum, iElement))
            {
                return true;
            }

            return false;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, string iValue)
        {
            // The base handles its own strings first; only those it rejects reach the switch.
            if (base.HandleString(iTagEnum, iValue))
            {
                return true;
            }

            // Only OT_Origin is matched in this class; any other unclaimed tag returns false.
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Origin:
                    SetOrigin(iValue);
                    break;

                default:
                    return false;

            }

            return true;
        }


        #endregion




    };
}
