/*
 * Captures how one project identification differs between two compared ODX models. Name and Value
 * are string child diffs, and Type is a diff of VProjectIdent.VProjIdentType values. All three
 * live in the inherited mProperties map under keys that match the property names, read with
 * TryGetValue and written through the indexer. Left and Right expose the compared VProjectIdent
 * objects, and Accept routes a visitor to this diff or to one side.
 */
using System;
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    /// <summary>
    /// Diff for several kinds of objects:
    /// Gen: ProjectIdentDiff (VProjectIdent, VProjectIdent)
    /// </summary>
    public class ProjectIdentDiff : OdxElementDiff, IDiffElement
    {
        public PrimitiveTypeDiff<string> Name
        {
            get 
            {
                IDiffElement diff = null;
                // Without the map or the key, diff stays null; an entry of the wrong diff type
                // also comes back as null through the as cast.
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Name", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Name"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<string> Value
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Value", out diff);
                }
                
                return diff as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Value"] = value;	
            }
        }
        
        public PrimitiveTypeDiff<VProjectIdent.VProjIdentType> Type
        {
            get 
            {
                // The cast names the exact generic type, so a PrimitiveTypeDiff built over another
                // type argument, such as string, is returned as null.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Type", out diff);
                }
                
                return diff as PrimitiveTypeDiff<VProjectIdent.VProjIdentType>;
            }
            set
            {
                // Like the other setters, this needs mProperties to be non-null.
                mProperties["Type"] = value;	
            }
        }

        public new VProjectIdent Left
        {
            get
            {
                return mLeft as VProjectIdent;
            }
            set
            {
                mLeft = value;
            }
        }
		
		public new VProjectIdent Right
        {
            get
            {
                return mRight as VProjectIdent;
            }
            set
            {
                mRight = value;
            }
        }
		
        /// <summary>
        /// Creates a new instance for ProjectIdentDiff
        /// </summary>
        public ProjectIdentDiff(VProjectIdent left,
                                     VProjectIdent right,
                                     DiffResult result)
            :base(left, right, result)
        {

        }

        /// <summary>
        /// Leaves Result at DiffResult.Unknown, which Accept treats like any non-Added result and
        /// so visits Left.
        /// </summary>
        public ProjectIdentDiff(VProjectIdent left,
                                     VProjectIdent right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        private ProjectIdentDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }


        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProjectIdent(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added visits Right; any other result visits Left.
            if (DiffResult.Added == this.Result)
            {
                visitor.VisitProjectIdent(this.Right);
            }
            else
            {
                visitor.VisitProjectIdent(this.Left);
            }
        }

    }
}
