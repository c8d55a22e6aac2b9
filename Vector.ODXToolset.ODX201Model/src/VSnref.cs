/*
 * Represents a reference that names its target by a short name string rather than by an ODX link,
 * and answers the ILink queries to match. Code that walks links asks IsOdxlink or IsSnref first
 * and then takes the matching GetAs result, so here GetAsOdxlink gives null and GetAsSnref gives
 * the object itself.
 */
using System;
namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// 7.3.3.23
    /// </summary>
    [Serializable]
    public class VSnref : VOdxElement, ILink
    {
        #region Constructors

        public VSnref(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
            : base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);

            SetRootElement(iOdxElement.GetRootElement());
        }

        public VSnref(VSnref iRhs, VOdxElement iParent)
            : base(iRhs, iParent)
        {
            // Only the name string is copied; sharing the instance is harmless because strings are
            // immutable.
            mShortName = iRhs.GetShortName();
        }

        #endregion


        #region Clone

        /// <summary>
        /// Performs a deep clone on this object
        /// </summary>
        /// <param name="iParent">The parent of the cloned object</param>
        /// <returns>Deep copy</returns>
        public VSnref Clone(VOdxElement iParent)
        {
            return new VSnref(this, iParent);
        }
        /// <summary>
        /// Returns the copy through ILink so link holders can clone without knowing the subtype.
        /// </summary>
        public ILink CloneLink(VOdxElement iParent)
        {
            return Clone(iParent);
        }
        #endregion

        #region ODX-Elements

        protected string mShortName;


        #endregion

        #region Getter and Setter

        public string GetShortName()
        {
            return mShortName;
        }
        public void SetShortName(string iShortName)
        {
            mShortName = iShortName;
            OnChanged();
        }
        #endregion


        #region SnRef Getter

        /// <summary>
        /// Always false, which steers link-handling code that checks it away from the ODX link
        /// path.
        /// </summary>
        public Boolean IsOdxlink()
        {
            return false;
        }

        public VOdxlink GetAsOdxlink()
        {
            return null;
        }

        public Boolean IsSnref()
        {
            return true;
        }

        /// <summary>
        /// Returns this SnRef itself
        /// </summary>
        /// <returns>SnRef (this)</returns>
        public VSnref GetAsSnref()
        {
            return this;
        }

        #endregion



        #region Accept and HandleTag

        /// <summary>
        /// No child element is accepted under this element, so every tag is rejected.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElementName)
        {


            return false;

        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            visitor.VisitSnref(this);
        }

        #endregion



    }

}
