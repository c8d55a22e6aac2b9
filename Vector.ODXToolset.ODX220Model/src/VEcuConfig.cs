/*
 * Holds configuration content as a category: a list of additional audiences, a list of config data
 * and an optional dictionary spec. The lists are built in the constructor with this object as
 * parent, so a new instance returns empty lists rather than null, while the dictionary spec stays
 * null until set. Cloning runs the base step, then passes the three fields through CloneChild in
 * declaration order.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ECU-CONFIG.
    /// </summary>
    public class VEcuConfig : VOdxCategory
    {
        protected VAdditionalAudienceCollection mAdditionalAudienceCollection;
        protected VConfigDataCollection mConfigDataCollection;
        protected VConfigDataDictionarySpec mConfigDataDictionarySpec;

        public VEcuConfig(VOdxElement iParent)
            : base(iParent)
        {
            mAdditionalAudienceCollection = new VAdditionalAudienceCollection(this);
            mConfigDataCollection = new VConfigDataCollection(this);
        }

        public VAdditionalAudienceCollection AdditionalAudienceCollection() { return mAdditionalAudienceCollection; }

        public VConfigDataCollection ConfigDataCollection() { return mConfigDataCollection; }

        public VConfigDataDictionarySpec GetConfigDataDictionarySpec() { return mConfigDataDictionarySpec; }
        public void SetConfigDataDictionarySpec(VConfigDataDictionarySpec iConfigDataDictionarySpec) { mConfigDataDictionarySpec = iConfigDataDictionarySpec; }
        /// <summary>
        /// Presence check for the only optional child; the two lists need none because the
        /// constructor creates them.
        /// </summary>
        public bool HasConfigDataDictionarySpec() { return mConfigDataDictionarySpec != null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitEcuConfig(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mAdditionalAudienceCollection = CloneChild(mAdditionalAudienceCollection);
            mConfigDataCollection = CloneChild(mConfigDataCollection);
            mConfigDataDictionarySpec = CloneChild(mConfigDataDictionarySpec);
        }
    }
}
