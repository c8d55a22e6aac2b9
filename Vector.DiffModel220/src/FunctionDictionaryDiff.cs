/*
 * Records how two VFunctionDictionary objects differ. The diffs of the base function node
 * collection and of the additional audience collection are kept in the inherited mProperties map
 * under their property names. The typed Left and Right properties wrap the inherited mLeft and
 * mRight fields, which are stored as VOdxCategory. A diff visitor is handed this node, and an
 * element visitor is handed the one compared side that Result picks.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class FunctionDictionaryDiff : OdxCategoryDiff, IDiffElement
    {
        #region DiffNode Elements
        public BaseFunctionNodeCollectionDiff BaseFunctionNodeCollection
        {
            get
            {
               IDiffElement lResult = null; 
               // A missing map, a missing key and an entry of another diff type all give null.
               if (mProperties != null) mProperties.TryGetValue("BaseFunctionNodeCollection", out lResult);
               return lResult as BaseFunctionNodeCollectionDiff;
            }
            // Assigning replaces any diff stored earlier under this key, which is the same key the
            // getter reads.
            set { mProperties["BaseFunctionNodeCollection"] = value; }
        }
        public AdditionalAudienceCollectionDiff AdditionalAudienceCollection
        {
            get
            {
               IDiffElement lResult = null; 
               if (mProperties != null) mProperties.TryGetValue("AdditionalAudienceCollection", out lResult);
               return lResult as AdditionalAudienceCollectionDiff;
            }
            set { mProperties["AdditionalAudienceCollection"] = value; }
        }
        #endregion

        #region VIdentifiable Elements
        public Vector.ODXToolset.ODX220Model.VFunctionDictionary Left
        {
            get
            {
                return mLeft as Vector.ODXToolset.ODX220Model.VFunctionDictionary;
            }
            set
            {
                // The value is stored through the base category type, and the getter casts it back
                // to VFunctionDictionary.
                mLeft = value as Vector.ODXToolset.ODX220Model.VOdxCategory;
            }
        }
        public Vector.ODXToolset.ODX220Model.VFunctionDictionary Right
        {
            get
            {
                return mRight as Vector.ODXToolset.ODX220Model.VFunctionDictionary;
            }
            set
            {
                mRight = value as Vector.ODXToolset.ODX220Model.VOdxCategory;
            }
        }
        #endregion

        #region VIdentifiable Constructors
        public FunctionDictionaryDiff(Vector.ODXToolset.ODX220Model.VFunctionDictionary left,
            Vector.ODXToolset.ODX220Model.VFunctionDictionary right, DiffResult result)
            : base(left, right, result) { }

        /// <summary>
        /// Leaves the result as Unknown when no classification is given.
        /// </summary>
        public FunctionDictionaryDiff(Vector.ODXToolset.ODX220Model.VFunctionDictionary left,
            Vector.ODXToolset.ODX220Model.VFunctionDictionary right)
            : this(left, right, DiffResult.Unknown) { }

        private FunctionDictionaryDiff() : this(null,null,DiffResult.Unknown) { }
        #endregion

        #region Accept Methods
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitFunctionDictionary(this);
        }

        public override void Accept(Vector.ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // For example, with Result Added the visitor gets Right, and with Unknown it gets
            // Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctionDictionary(this.Right);
            }
            else
            {
                visitor.VisitFunctionDictionary(this.Left);
            }
        }
        #endregion
    }
}
