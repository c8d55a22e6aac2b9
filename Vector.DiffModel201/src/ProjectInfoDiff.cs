/*
 * Holds the differences between two project-info elements of compared ODX models. Two string child
 * diffs, a link diff for the company-data reference and a collection diff for the project
 * identifications are stored in the inherited mProperties map under keys equal to the property
 * names. The getter and setter of each property must therefore keep using the same literal. Typed
 * Left and Right narrow the inherited slots to VProjectInfo, and Accept hands a visitor either
 * this diff or one of the compared elements.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for several kinds of objects:
    /// Gen: ProjectInfoDiff (VProjectInfo, VProjectInfo)
    /// </summary>
    public class ProjectInfoDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> EcuFamilyDesc
        {
            get 
            {
                IDiffElement diff = null;
                // Null comes back when the map is missing, the key is absent, or the entry is not
                // of the requested diff type.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("EcuFamilyDesc", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["EcuFamilyDesc"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<string> ModificationLetter
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ModificationLetter", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["ModificationLetter"] = value;	
            }
        }
        
        public CompanyDataLinkDiff CompanyDataRef
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    // The key is CompanyDataRef while the value read is a CompanyDataLinkDiff; an
                    // entry of any other type reads as null.
                    mProperties.TryGetValue("CompanyDataRef", out diff);
                }
                
                return diff as CompanyDataLinkDiff;
            }
            set
            {
                mProperties["CompanyDataRef"] = value;	
            }
        }
        
        public ProjectIdentCollectionDiff ProjectIdentCollection
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("ProjectIdentCollection", out diff);
                }
                
                return diff as ProjectIdentCollectionDiff;
            }
            set
            {
                // Setting a property writes through the indexer, which requires mProperties to be
                // non-null; storing null reads back as null.
                mProperties["ProjectIdentCollection"] = value;	
            }
        }

        /// <summary>
        /// Hides the base Left with new, so code that sees this object through its base type gets
        /// the base property instead of this one.
        /// </summary>
        public new VProjectInfo Left
        {
            get
            {
                return mLeft as VProjectInfo;
            }
            set
            {
                mLeft = value;
            }
        }
		
		public new VProjectInfo Right
        {
            get
            {
                return mRight as VProjectInfo;
            }
            set
            {
                mRight = value;
            }
        }
		
        /// <summary>
        /// Creates a new instance for ProjectInfoDiff
        /// </summary>
        public ProjectInfoDiff(VProjectInfo left,
                                     VProjectInfo right,
                                     DiffResult result)
            :base(left, right, result)
        {

        }

        public ProjectInfoDiff(VProjectInfo left,
                                     VProjectInfo right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ProjectInfoDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProjectInfo(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added leads to Right, all other results to Left.
            if (DiffResult.Added == this.Result)
            {
                visitor.VisitProjectInfo(this.Right);
            }
            else
            {
                visitor.VisitProjectInfo(this.Left);
            }
        }

    }
}
