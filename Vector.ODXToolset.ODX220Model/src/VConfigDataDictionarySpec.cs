/*
 * Holds the dictionary part of configuration data, which in this class is only an optional unit
 * specification.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element CONFIG-DATA-DICTIONARY-SPEC.
    /// </summary>
    public class VConfigDataDictionarySpec : VOdxElement
    {
        protected VUnitSpec mUnitSpec;

        public VConfigDataDictionarySpec(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// A typed wrapper: CloneTo makes the copy under iParent, and the result is cast back to
        /// this type.
        /// </summary>
        public VConfigDataDictionarySpec Clone(VOdxElement iParent) { return (VConfigDataDictionarySpec)CloneTo(iParent); }

        public VUnitSpec GetUnitSpec() { return mUnitSpec; }
        public void SetUnitSpec(VUnitSpec iUnitSpec) { mUnitSpec = iUnitSpec; }
        /// <summary>
        /// True once a unit specification is set. Null means the dictionary carries none.
        /// </summary>
        public bool HasUnitSpec() { return mUnitSpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitConfigDataDictionarySpec(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mUnitSpec = CloneChild(mUnitSpec);
        }
    }
}
