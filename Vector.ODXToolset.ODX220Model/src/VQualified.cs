/*
 * Base class for named elements: a short name string plus an optional description and an optional
 * long name, each tested by a null check. CloneChildren passes only those two children through
 * CloneChild, and the short name string keeps what the field holds.
 */
using System;

namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Element with a short name and optional long name and description.
    /// </summary>
    public abstract class VQualified : VOdxElement
    {
        protected VDescription mDesc;
        protected VText mLongName;
        protected String mShortName;

        public VQualified(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Unlike GetShortName, this getter has no Get prefix. It returns null when no description
        /// was set.
        /// </summary>
        public VDescription Desc()
        {
            return mDesc;
        }

        public void SetDesc(VDescription iDesc)
        {
            mDesc = iDesc;
        }

        public bool HasDesc()
        {
            return mDesc != null;
        }

        public VText LongName()
        {
            return mLongName;
        }

        public void SetLongName(VText iLongName)
        {
            mLongName = iLongName;
        }

        public bool HasLongName()
        {
            return mLongName != null;
        }

        public String GetShortName()
        {
            return mShortName;
        }

        /// <summary>
        /// Virtual, so a subclass may override what happens when the short name is set. There is no
        /// Has method, so null means the name is unset.
        /// </summary>
        public virtual void SetShortName(String iShortName)
        {
            mShortName = iShortName;
        }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDesc = CloneChild(mDesc);
            mLongName = CloneChild(mLongName);
        }
    }
}
