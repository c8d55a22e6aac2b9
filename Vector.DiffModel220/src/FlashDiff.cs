/*
 * Compares a left and a right VFlash. It keeps diffs for three child collections (ECU memories,
 * ECU memory connectors and additional audiences) in the inherited mProperties map, each under its
 * own property name as key. Left and Right retype the inherited mLeft and mRight fields as VFlash.
 * Accept either passes this diff to an OdxDiffModelVisitor or passes one compared VFlash to a
 * VOdxElementVisitor, depending on Result.
 */
namespace Vector.DiffModel220
{
    public class FlashDiff : OdxCategoryDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.EcuMemCollectionDiff EcuMemCollection
        {
            get
            {
                // Starts as null, so the getter returns null if mProperties has not been created
                // or if the entry is not an EcuMemCollectionDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuMemCollection", out element);
                }
                return element as EcuMemCollectionDiff;
            }

            set
            {
                // The setter needs mProperties to be non-null because, unlike the getter, it
                // indexes the map without checking.
                mProperties["EcuMemCollection"] = value;
            }
        }       

        public Vector.DiffModel220.EcuMemConnectorCollectionDiff EcuMemConnectorCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // The key string must match the one used in the setter,
                    // "EcuMemConnectorCollection"; each collection property depends on its own
                    // literal key.
                    mProperties.TryGetValue("EcuMemConnectorCollection", out element);
                }
                return element as EcuMemConnectorCollectionDiff;
            }

            set
            {
                mProperties["EcuMemConnectorCollection"] = value;
            }
        }       

        public Vector.DiffModel220.AdditionalAudienceCollectionDiff AdditionalAudienceCollection
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdditionalAudienceCollection", out element);
                }
                // An entry of a different diff type under this key comes back as null, not as an
                // exception.
                return element as AdditionalAudienceCollectionDiff;
            }

            set
            {
                mProperties["AdditionalAudienceCollection"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFlash Left
        {
            get
            {
                // Yields null when mLeft was set to an element that is not a VFlash.
                return mLeft as ODXToolset.ODX220Model.VFlash;
            }

            set
            { 
                // Storing into the base field keeps the hidden base Left and this typed Left
                // pointing at the same object.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFlash Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFlash;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FlashDiff (Vector.ODXToolset.ODX220Model.VFlash left, Vector.ODXToolset.ODX220Model.VFlash right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Chains to the three-argument constructor with DiffResult.Unknown, so Accept with a
        /// VOdxElementVisitor will visit Left.
        /// </summary>
        public FlashDiff (Vector.ODXToolset.ODX220Model.VFlash left, Vector.ODXToolset.ODX220Model.VFlash right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Both sides are null and Result is Unknown, so element visiting passes a null Left.
        /// </summary>
        FlashDiff() : this(null as ODXToolset.ODX220Model.VFlash, null as ODXToolset.ODX220Model.VFlash, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The visitor's VisitFlash overload for diffs receives this object, which gives it
            // access to the three collection diffs.
            visitor.VisitFlash(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Result alone picks the side. For Added the right VFlash is visited, and any other
            // value, including Unknown, falls through to Left.
            if (this.Result == DiffResult.Added)
            {
                // The return stops Left from also being visited, so exactly one VisitFlash call is
                // made.
                visitor.VisitFlash(Right);
                return;
            }
            visitor.VisitFlash(Left);
        }
    }
}
