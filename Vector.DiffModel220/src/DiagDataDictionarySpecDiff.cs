/*
 * Compares two VDiagDataDictionarySpec elements and keeps the diffs of their DOP base collection,
 * admin data, unit spec, table collection and SDG collection as named entries in the inherited
 * mProperties map. Each getter returns its entry only when the map exists, the key is present and
 * the entry has the declared diff type; otherwise it returns null. Each setter replaces the entry
 * under the same key. The two Accept overloads send this diff, or the right or left compared
 * element, to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class DiagDataDictionarySpecDiff : OdxElementDiff, IDiffElement
    {
        #region Properties
        public DopBaseCollectionDiff DopBaseCollection
        {
            get
            {
                // Lookup falls back to null at any of three steps: no map, no DopBaseCollection
                // key, or a value of another type.
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("DopBaseCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is DopBaseCollectionDiff)
                {
                    return (DopBaseCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                // Indexer assignment overwrites whatever was stored under this key before.
                mProperties["DopBaseCollection"] = value;
            }
        }

        public AdminDataDiff AdminData
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdminData", out lPropertyTemp);
                }
                if (lPropertyTemp is AdminDataDiff)
                {
                    return (AdminDataDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["AdminData"] = value;
            }
        }

        /// <summary>
        /// UnitSpec is held as one nested UnitSpecDiff entry.
        /// </summary>
        public UnitSpecDiff UnitSpec
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("UnitSpec", out lPropertyTemp);
                }
                if (lPropertyTemp is UnitSpecDiff)
                {
                    return (UnitSpecDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["UnitSpec"] = value;
            }
        }

        /// <summary>
        /// Tables come in as a single TableCollectionDiff, not as per-table entries.
        /// </summary>
        public TableCollectionDiff TableCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("TableCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is TableCollectionDiff)
                {
                    return (TableCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["TableCollection"] = value;
            }
        }

        /// <summary>
        /// Uses the same key and type as the other SdgCollection properties in this namespace.
        /// </summary>
        public SdgCollectionDiff SdgCollection
        {
            get
            {
                IDiffElement lPropertyTemp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("SdgCollection", out lPropertyTemp);
                }
                if (lPropertyTemp is SdgCollectionDiff)
                {
                    return (SdgCollectionDiff)lPropertyTemp;
                }
                
                return null;
            }

            set
            {
                mProperties["SdgCollection"] = value;
            }
        }
        #endregion
        #region Database Accessor
        public new VDiagDataDictionarySpec Left
        {
            // Null when the stored left element is not a VDiagDataDictionarySpec.
            get { return mLeft as VDiagDataDictionarySpec; }
            set { mLeft = value; }
        }

        public new VDiagDataDictionarySpec Right
        {
            get { return mRight as VDiagDataDictionarySpec; }
            set { mRight = value; }
        }
        #endregion
        #region Constructors

        public DiagDataDictionarySpecDiff (VDiagDataDictionarySpec left, VDiagDataDictionarySpec right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The result defaults to DiffResult.Unknown.
        /// </summary>
        public DiagDataDictionarySpecDiff (VDiagDataDictionarySpec left, VDiagDataDictionarySpec right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Creates a diff with no compared elements.
        /// </summary>
        private DiagDataDictionarySpecDiff ()
            : this(null, null, DiffResult.Unknown)
        {
        }
        #endregion
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Passes the diff itself to the diff-model visitor.
            visitor.VisitDiagDataDictionarySpec(this);
        }
    
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An Added result routes the right element to the visitor; all other results route the
            // left element.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagDataDictionarySpec(this.Right);
            }
            else
            {
                visitor.VisitDiagDataDictionarySpec(this.Left);
            }
        }
    }
}
