/*
 * Holds one INPUT-PARAM as a DOP base reference plus two strings, a physical default value and a
 * semantic. Only the reference goes through CloneChild on copy. The strings are immutable .NET
 * strings, so sharing them between copies has no effect.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element INPUT-PARAM.
    /// </summary>
    public class VInputParam : VQualified
    {
        protected VDopBaseLink mDopBaseRef;
        protected string mPhysicalDefaultValue;
        protected string mSemantic;

        public VInputParam(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VDopBaseLink GetDopBaseRef() { return mDopBaseRef; }
        public void SetDopBaseRef(VDopBaseLink iDopBaseRef) { mDopBaseRef = iDopBaseRef; }

        public string GetPhysicalDefaultValue() { return mPhysicalDefaultValue; }
        public void SetPhysicalDefaultValue(string iPhysicalDefaultValue) { mPhysicalDefaultValue = iPhysicalDefaultValue; }
        /// <summary>
        /// Null means no default, while an empty string still counts as present. There is no reset
        /// method, so clearing the default takes SetPhysicalDefaultValue(null).
        /// </summary>
        public bool HasPhysicalDefaultValue() { return mPhysicalDefaultValue != null; }

        public string GetSemantic() { return mSemantic; }
        public void SetSemantic(string iSemantic) { mSemantic = iSemantic; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInputParam(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mDopBaseRef = CloneChild(mDopBaseRef);
        }
    }
}
