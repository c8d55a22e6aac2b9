namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Base of every node of the ODX 2.2.0 model: it knows its parent and ODX tag, takes a visitor and copies itself deeply.
    /// </summary>
    public abstract class VOdxElement
    {
        protected VOdxElement mParent;
        protected VOdxTagEnum mOdxTag;

        public VOdxElement(VOdxElement iParent)
        {
            mParent = iParent;
            mOdxTag = VOdxTagEnum.endOdxTagEnum;
        }

        public abstract void Accept(VOdxElementVisitor visitor);

        public VOdxElement GetParent()
        {
            return mParent;
        }

        internal void SetParent(VOdxElement iParent)
        {
            mParent = iParent;
        }

        public VOdxTagEnum GetOdxTag()
        {
            return mOdxTag;
        }

        public void SetOdxTag(VOdxTagEnum iOdxTag)
        {
            mOdxTag = iOdxTag;
        }

        /// <summary>
        /// Deep copy under a new parent: values are copied as they are, owned children are copied in turn.
        /// </summary>
        internal VOdxElement CloneTo(VOdxElement iParent)
        {
            VOdxElement tClone = (VOdxElement)MemberwiseClone();
            tClone.mParent = iParent;
            tClone.CloneChildren();
            return tClone;
        }

        /// <summary>
        /// Replaces, in a fresh copy, each owned child by a copy of its own; link targets stay shared.
        /// </summary>
        internal virtual void CloneChildren()
        {
        }

        internal T CloneChild<T>(T iChild)
        {
            VOdxElement tElement = iChild as VOdxElement;
            return tElement == null ? iChild : (T)(object)tElement.CloneTo(this);
        }
    }
}
