/*
 * Records how one VDocRevision differs between a left and a right model through seven child diffs:
 * a team member link, the revision label, state and tool strings, the date, and the company
 * revision info and modification collection diffs. Each child lives in the inherited mProperties
 * map under a key equal to its property name. Because the constructor stores none of them, each
 * getter returns null until a matching entry is set. The Accept overloads pass either this diff to
 * a diff-model visitor or one of the two revisions to an element visitor.
 */
using System;
using Vector.ODXToolset.ODX220Model;


namespace Vector.DiffModel220
{
    /// <summary>
    /// Diff class of VDocRevision
    /// </summary>
    public class DocRevisionDiff : OdxElementDiff
    {
        /// <summary>
        /// standard specified value _TeamMemberRef_ of Type VDocRevision
        /// </summary>
        public TeamMemberLinkDiff TeamMemberRef
        {
            set
            {
                // Setters write into mProperties without a null check, so they need the map to
                // exist, while the getters tolerate a null map.
                mProperties["TeamMemberRef"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    // An absent key leaves tmp null, so the property reads as null until a link
                    // diff has been set.
                    mProperties.TryGetValue("TeamMemberRef", out tmp);
                }
                return tmp as TeamMemberLinkDiff;
            }
        }

        /// <summary>
        /// standard specified value _RevisionLabel_ of Type VDocRevision
        /// </summary>
        public PrimitiveTypeDiff<string> RevisionLabel
        {
            set
            {
                mProperties["RevisionLabel"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("RevisionLabel", out tmp);
                }
                // The as-cast returns null when the entry under this key is not a
                // PrimitiveTypeDiff<string>.
                return tmp as PrimitiveTypeDiff<string>;
            }
        }

        /// <summary>
        /// standard specified value _State_ of Type VDocRevision
        /// </summary>
        public PrimitiveTypeDiff<string> State
        {
            set
            {
                // Writing null stores a null entry under the key, which the getter then reports
                // the same way as an absent key.
                mProperties["State"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("State", out tmp);
                }
                return tmp as PrimitiveTypeDiff<string>;
            }
        }

        /// <summary>
        /// standard specified value _Date_ of Type _VDocRevision_ inside a VDocRevision
        /// </summary>
        public PrimitiveTypeDiff<DateTime> Date
        {
            set
            {
                // The date is kept as a DateTime primitive diff, unlike the string-typed label,
                // state and tool.
                mProperties["Date"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Date", out tmp);
                }
                // Reads back as null if the entry holds any other type, for example a
                // PrimitiveTypeDiff<string>.
                return tmp as PrimitiveTypeDiff<DateTime>;
            }
        }

        /// <summary>
        /// standard specified value _Tool_ of Type VDocRevision
        /// </summary>
        public PrimitiveTypeDiff<string> Tool
        {
            set
            {
                mProperties["Tool"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Tool", out tmp);
                }
                return tmp as PrimitiveTypeDiff<string>;
            }
        }

        /// <summary>
        /// standard specified value _CompanyRevisionInfoCollection_ of Type ODXTYPE::_CompanyRevisionInfoCollection_ inside a VDocRevision
        /// </summary>
        public CompanyRevisionInfoCollectionDiff CompanyRevisionInfoCollection
        {
            set
            {
                // The key matches the property name, as for every child here, so the setter and
                // the getter must use the identical literal.
                mProperties["CompanyRevisionInfoCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("CompanyRevisionInfoCollection", out tmp);
                }
                // Null both when nothing was stored and when the entry is not a
                // CompanyRevisionInfoCollectionDiff.
                return tmp as CompanyRevisionInfoCollectionDiff;
            }
        }

        /// <summary>
        /// standard specified value _ModificationCollection_ of Type ODXTYPE::_ModificationCollection_ inside a VDocRevision
        /// </summary>
        public ModificationCollectionDiff ModificationCollection
        {
            set
            {
                mProperties["ModificationCollection"] = value;
            }

            get
            {
                IDiffElement tmp = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ModificationCollection", out tmp);
                }
                // Null until a modification collection diff has been stored under this key.
                return tmp as ModificationCollectionDiff;
            }
        }

        /// <summary>
        /// left odx64 object
        /// </summary>
        public VDocRevision Left
        {
            set
            {
                mLeft = value;
            }
            get
            {
                // Yields null when no left object is stored or it is not a VDocRevision.
                return mLeft as VDocRevision;
            }
        }

        /// <summary>
        /// right odx64 object
        /// </summary>
        public VDocRevision Right
        {
            set
            {
                mRight = value;
            }
            get
            {
                // Yields null when no right object is stored or it is not a VDocRevision.
                return mRight as VDocRevision;
            }
        }


        /// <summary>
        /// constructor of _DocRevisionDiff_
        /// </summary>
        public DocRevisionDiff(VDocRevision left, VDocRevision right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// constructor of _DocRevisionDiff_
        /// </summary>
        public DocRevisionDiff(VDocRevision left, VDocRevision right)
            : this( left, right , DiffResult.Unknown)
        {
        }

        /// <summary>
        /// constructor of _DocRevisionDiff_
        /// </summary>
        private DocRevisionDiff()
            : this((VDocRevision)null, (VDocRevision)null, DiffResult.Unknown)
        {
            /* no-op */
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDocRevision(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added is the only result that visits Right. Removed, Unchanged, Changed and the
            // Unknown default of the two-argument constructor all visit Left.
            if (Result == DiffResult.Added)
            {
                visitor.VisitDocRevision(Right);
                return;
            }

            //DiffResult.Removed || DiffResult.Unchanged || DiffResult.Changed
            visitor.VisitDocRevision(Left);

        }
    }


}
