/*
 * Holds one ODX description element: a text content and an optional TI string whose presence is
 * tracked by a separate flag. While parsing, the content arrives through HandleString and each
 * chunk is appended to what is already stored. Nested elements are refused, because HandleTag
 * always returns false. The copy constructor copies the content and the TI and attaches the copy
 * to the new parent's root. Visitors reach the element through Accept.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Class representation for ODX description elements.
    /// </summary>
    [Serializable]
    public class VDescription : VOdxElement
    {
        protected bool mHasTi;
        /// <summary>
        /// Read this together with mHasTi: ResetTi only clears the flag, so GetTi can still return
        /// the previous string after a reset.
        /// </summary>
        protected String mTi; //optional
        protected String mContent;//mandatory

        //constructor
        public VDescription(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            this.mHasTi = false;
            // Starting from the empty string makes GetContent return "" rather than null when no
            // content was parsed.
            this.mContent = "";
            this.SetOdxTag(iOdxTagEnum);
            this.SetRootElement(iOdxElement.GetRootElement());
        }

        public VDescription(VDescription iRhs, VOdxElement iParent)
            : base(iParent)
        {
            this.mContent = iRhs.mContent;
            this.mHasTi = iRhs.HasTi();
            this.mTi = iRhs.GetTi();
            this.SetOdxTag(iRhs.GetOdxTag());
            this.SetRootElement(iParent.GetRootElement());
        }

        public VDescription Clone(VOdxElement iParent)
        {
            return new VDescription(this, iParent);
        }

        public String GetTi()
        {
            return this.mTi;
        }
        public void SetTi(String iTi)
        {
            // Passing null marks the TI as absent, while any non-null string, including "", marks
            // it as present.
            this.mHasTi = iTi != null;
            this.mTi = iTi;
            OnChanged();
        }
        public bool HasTi()
        {
            return this.mHasTi;
        }
        public void ResetTi()
        {
            this.mHasTi = false;
            OnChanged();
        }
        public void SetContent(String iContent)
        {
            this.mContent = iContent;
            OnChanged();
        }
        public String GetContent()
        {
            return this.mContent;
        }

        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
        {
            return false;
        }

        public override bool HandleString(VOdxTagEnum iTagEnum, String iValue)
        {
            switch (iTagEnum)
            {
                case VOdxTagEnum.OT_Content:
                    {
                        // Chunks are appended rather than assigned, so content delivered in pieces
                        // is joined; for example, "ab" followed by "cd" gives "abcd".
                        this.mContent += iValue;
                        break;
                    }
                default:
                    {
                        return false;
                    }
            }
            return true;
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitDescription(this);
        }
    }
}
