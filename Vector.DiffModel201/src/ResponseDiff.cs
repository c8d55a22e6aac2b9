/*
 * Abstract layer over QualifiedDiff that narrows Left and Right to VResponse. It declares no
 * Accept overrides, so any visitor routing comes from derived or inherited members.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for response
    /// </summary>
    public abstract class ResponseDiff : QualifiedDiff, IDiffElement
    {
        /// <summary>
        /// The getter returns null when mLeft holds something other than a VResponse.
        /// </summary>
        public new VResponse Left
        {
            get { return mLeft as VResponse; }
            set { mLeft = value; }
        }

        public new VResponse Right
        {
            get { return mRight as VResponse; }
            set { mRight = value; }
        }

        /// <summary>
        /// Public in form, but only derived constructors can call it, since the class is abstract.
        /// </summary>
        public ResponseDiff(VResponse left, VResponse right, DiffResult result)
            : base(left, right, result)
        {
        }

        public ResponseDiff(VResponse left, VResponse right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ResponseDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
    }
}
