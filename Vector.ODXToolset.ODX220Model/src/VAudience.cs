/*
 * Audience node with five flags for aftermarket, aftersales, development, manufacturing and
 * supplier use, plus an optional choice of enabled or disabled audience references. Each flag has
 * an IsX() getter and an IsX(bool) setter overload. When cloned, the reference choice goes through
 * CloneChild after the base children.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element AUDIENCE.
    /// </summary>
    public class VAudience : VOdxElement
    {
        /// <summary>
        /// Null until SetEnabledAudienceRefsDisabledAudienceRefsChoice is called; holds whichever
        /// branch was set.
        /// </summary>
        protected IEnabledAudienceRefsDisabledAudienceRefsChoice mEnabledAudienceRefsDisabledAudienceRefsChoice;
        protected bool mIsAftermarket;
        protected bool mIsAftersales;
        protected bool mIsDevelopment;
        protected bool mIsManufacturing;
        protected bool mIsSupplier;

        public VAudience(VOdxElement iParent)
            : base(iParent)
        {
            // All five flags start true, so a new audience counts as meant for every group until a
            // setter clears one.
            mIsAftermarket = true;
            mIsAftersales = true;
            mIsDevelopment = true;
            mIsManufacturing = true;
            mIsSupplier = true;
        }

        public IEnabledAudienceRefsDisabledAudienceRefsChoice GetEnabledAudienceRefsDisabledAudienceRefsChoice() { return mEnabledAudienceRefsDisabledAudienceRefsChoice; }
        public void SetEnabledAudienceRefsDisabledAudienceRefsChoice(IEnabledAudienceRefsDisabledAudienceRefsChoice iEnabledAudienceRefsDisabledAudienceRefsChoice) { mEnabledAudienceRefsDisabledAudienceRefsChoice = iEnabledAudienceRefsDisabledAudienceRefsChoice; }

        public bool IsAftermarket() { return mIsAftermarket; }
        /// <summary>
        /// Setter overload of the same name: IsAftermarket() reads, IsAftermarket(false) writes.
        /// </summary>
        public void IsAftermarket(bool iAftermarket) { mIsAftermarket = iAftermarket; }

        public bool IsAftersales() { return mIsAftersales; }
        public void IsAftersales(bool iAftersales) { mIsAftersales = iAftersales; }

        public bool IsDevelopment() { return mIsDevelopment; }
        public void IsDevelopment(bool iDevelopment) { mIsDevelopment = iDevelopment; }

        public bool IsManufacturing() { return mIsManufacturing; }
        public void IsManufacturing(bool iManufacturing) { mIsManufacturing = iManufacturing; }

        public bool IsSupplier() { return mIsSupplier; }
        public void IsSupplier(bool iSupplier) { mIsSupplier = iSupplier; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitAudience(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // Swapped after base.CloneChildren; a null choice is passed to CloneChild as well.
            mEnabledAudienceRefsDisabledAudienceRefsChoice = CloneChild(mEnabledAudienceRefsDisabledAudienceRefsChoice);
        }
    }
}
