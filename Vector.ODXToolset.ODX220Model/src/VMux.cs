/*
 * Complex DOP for MUX that holds a byte position, an optional default case and a visibility flag
 * that starts as true. IsVisible is overloaded as both getter and setter. CloneChildren passes
 * only the default case through CloneChild and does not handle the byte position or the flag.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element MUX.
    /// </summary>
    public class VMux : VComplexDop
    {
        /// <summary>
        /// The field is unsigned, so it cannot hold a negative position, and it stays zero until
        /// set.
        /// </summary>
        protected uint mBytePosition;
        protected VDefaultCase mDefaultCase;
        protected bool mIsVisible;

        public VMux(VOdxElement iParent)
            : base(iParent)
        {
            mIsVisible = true;
        }

        public uint GetBytePosition() { return mBytePosition; }
        public void SetBytePosition(uint iBytePosition) { mBytePosition = iBytePosition; }

        public VDefaultCase GetDefaultCase() { return mDefaultCase; }
        public void SetDefaultCase(VDefaultCase iDefaultCase) { mDefaultCase = iDefaultCase; }

        public bool IsVisible() { return mIsVisible; }
        public void IsVisible(bool iVisible) { mIsVisible = iVisible; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitMux(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDefaultCase = CloneChild(mDefaultCase);
        }
    }
}
