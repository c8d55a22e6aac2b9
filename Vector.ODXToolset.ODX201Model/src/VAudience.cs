/*
 * Stores five boolean audience flags for an ODX element. Each flag has an overloaded getter and
 * setter of the same name, and every setter raises OnChanged. New instances start with all five
 * flags true, and the copy constructor copies each flag from the source. It consumes no child
 * elements through HandleTag and dispatches itself to VisitAudience for visitors.
 */
using System;
using Vector.ODXToolset.ODX201EventPublisher;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// This class represents a class VAudience defined in Open Diagnostic Data Exchange.
    /// </summary>
    [Serializable]
    public class VAudience : VOdxElement
    {
        #region Constructor/Destructor

       /// <summary>
       /// All five audiences default to true, so a new element counts as meant for every audience
       /// until a setter turns a flag off.
       /// </summary>
       public VAudience(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
			: base(iOdxElement)
        {
            SetOdxTag(iOdxTagEnum);
            SetRootElement(iOdxElement.GetRootElement());

            mIsAftersales = true;
            mIsAftermarket = true;
            mIsManufacturing = true;
            mIsSupplier = true;
            mIsDevelopment = true;
        }

        /// <summary>
        /// The flags are read through the source's getters and copied by value.
        /// </summary>
        public VAudience(VAudience iRhs, VOdxElement iParent)
        : base (iRhs, iParent)
        {
            mIsSupplier = iRhs.IsSupplier();
            mIsDevelopment = iRhs.IsDevelopment();
            mIsManufacturing = iRhs.IsManufacturing();
            mIsAftersales = iRhs.IsAftersales();
            mIsAftermarket = iRhs.IsAftermarket();
        }
		
		public VAudience Clone(VOdxElement iParent)
		{
			return new VAudience(this, iParent);
		}
        #endregion

        public bool IsAftersales()
        {
            return mIsAftersales;
        }
        /// <summary>
        /// The overload that takes a bool is the setter: IsAftersales(false) clears the flag and
        /// notifies listeners.
        /// </summary>
        public void IsAftersales(bool iIsAftersales)
        {
            mIsAftersales = iIsAftersales;
            OnChanged();
        }
        protected bool mIsAftersales;

        public bool IsAftermarket()
        {
            return mIsAftermarket;
        }
        public void IsAftermarket(bool iIsAftermarket)
        {
            mIsAftermarket = iIsAftermarket;
            OnChanged();
        }
        protected bool mIsAftermarket;

        public bool IsManufacturing()
        {
            return mIsManufacturing;
        }
        public void IsManufacturing(bool iIsManufacturing)
        {
            mIsManufacturing = iIsManufacturing;
            OnChanged();
        }
        protected bool mIsManufacturing;

        public bool IsSupplier()
        {
            return mIsSupplier;
        }
        public void IsSupplier(bool iIsSupplier)
        {
            mIsSupplier = iIsSupplier;
            OnChanged();
        }
        protected bool mIsSupplier;

        public bool IsDevelopment()
        {
            return mIsDevelopment;
        }
        public void IsDevelopment(bool iIsDevelopment)
        {
            mIsDevelopment = iIsDevelopment;
            OnChanged();
        }
        protected bool mIsDevelopment;


        public override void Accept( VOdxElementVisitor visitor )
		{
			visitor.VisitAudience( this );
		}

        /// <summary>
        /// Always returns false, so no child element is attached to an audience along the parser
        /// path.
        /// </summary>
        public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
		{
			return false;
		}

    }
}
