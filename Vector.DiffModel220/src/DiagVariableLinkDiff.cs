/*
 * Holds the comparison result for a pair of diagnostic-variable links, keeping a link-reference
 * diff and a nested diff of the referenced variable in the shared mProperties table. It is the
 * reference option of the proxy choice that DiagVariableDiff also implements, and its query
 * methods return the opposite constants. Accept gives a model visitor this diff and an element
 * visitor one compared side, picked by the result.
 */
using Vector.ODXToolset.ODX220Model;
using System;

namespace Vector.DiffModel220
{
    //--------------------------------------------------------------------------------

    /// <summary>
    /// Diff class for the odx-model::DIAG-VARIABLE-LINK element.
    /// </summary>
    public class DiagVariableLinkDiff : OdxElementDiff, IDiagVariableProxyDiff, IDiffElement
    {
        //--------------------------------------------------

        /// <summary> Member LINK, Type: ILinkDiff, Card.: 1</summary>
        public ILinkDiff Link
        {
            get
            {
                // The as-cast accepts any stored object implementing ILinkDiff and otherwise
                // yields null, as it also does when mProperties is null or the key is missing.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("Link", out element);
                }
                return element as ILinkDiff;
            }
            set
            {
                this.mProperties["Link"] = value;
            }
        }

        /// <summary> Member DIAG-VARIABLE, Type: DiagVariableDiff, Card.: 1</summary>
        public DiagVariableDiff DiagVariable
        {
            get
            {
                // Nests a full DiagVariableDiff, so the referenced variable's members are reached
                // through this entry.
                IDiffElement element = null;
                if (this.mProperties != null)
                {
                    mProperties.TryGetValue("DiagVariable", out element);
                }
                return element as DiagVariableDiff;
            }
            set
            {
                this.mProperties["DiagVariable"] = value;
            }
        }

        //--------------------------------------------------

        public VDiagVariableLink Left
        {
            // Returns null when the stored left object is not a VDiagVariableLink.
            get { return this.mLeft as VDiagVariableLink; }
            set { this.mLeft = value; }
        }

        public VDiagVariableLink Right
        {
            get { return this.mRight as VDiagVariableLink; }
            set { this.mRight = value; }
        }

        //--------------------------------------------------

        /// <summary>Constructor. Besides assigning the parameters to the members of this class the constructor initializes all descendants of type IDiffElement.</summary>
        public DiagVariableLinkDiff(VDiagVariableLink left, VDiagVariableLink right, DiffResult result)
          :
          base(left, right, result)
        {
        }

        //------------------------------------------------------------

        public DiagVariableLinkDiff(VDiagVariableLink left, VDiagVariableLink right) : this(left, right, DiffResult.Unknown)
        {
        }


        /// <summary>
        /// Builds an instance with no sides and result Unknown; both members read as null until
        /// stored.
        /// </summary>
        private DiagVariableLinkDiff() : this(null, null, DiffResult.Unknown)
        {
        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitDiagVariableLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Added passes Right; every other result, including Unknown, passes Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitDiagVariableLink(this.Right);
            }
            else
            {
                visitor.VisitDiagVariableLink(this.Left);
            }
        }
        
        //------------------------------------------------------------

        public bool IsDiagVariableRef()
        {
            // Constant true marks this as the reference option; GetAsDiagVariableRef returns the
            // instance itself.
            return true;
        }

        public DiagVariableLinkDiff GetAsDiagVariableRef()
        {
            return this;
        }

        public bool IsDiagVariable()
        {
            return false;
        }

        /// <summary>
        /// Always null here, so callers should check IsDiagVariable before converting.
        /// </summary>
        public DiagVariableDiff GetAsDiagVariable()
        {
            return null;
        }
        
        //------------------------------------------------------------
    }

    //--------------------------------------------------------------------------------

} // End of namespace Vector.DiffModel220
