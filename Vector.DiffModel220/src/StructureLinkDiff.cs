using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// Differences between two structure links; of the choices this type offers it only ever
    /// answers as a structure link, never as a data object property link.
    /// </summary>
    public class StructureLinkDiff : OdxElementDiff, IDataObjectPropLinkStructureLinkChoiceDiff, IDiffElement
    {
        #region automatically generated

        #region properties

        public ILinkDiff Link
        {
            get 
            {
                // Null when there is no table, no entry, or the entry is not an ILinkDiff; the Is
                // checks below then return false.
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Link", out diff);
                }
                return diff as ILinkDiff; 
            }
            set { mProperties["Link"] = value; }
        }
        
        public StructureDiff Structure
        {
            get 
            {
                IDiffElement diff = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Structure", out diff);
                }
                return diff as StructureDiff; 
            }
            set { mProperties["Structure"] = value; }
        }
        
        public new VStructureLink Left
        {
            get { return mLeft as VStructureLink; }
            set { mLeft = value; }
        }

        public new VStructureLink Right
        {
            get { return mRight as VStructureLink; }
            set { mRight = value; }
        }

        #endregion properties

        public StructureLinkDiff(VStructureLink left, VStructureLink right, DiffResult result)
            : base(left, right, result)
        { }

        public StructureLinkDiff(VStructureLink left, VStructureLink right)
            : this(left, right, DiffResult.Unknown)
        { }

        private StructureLinkDiff()
            : this(null, null, DiffResult.Unknown)
        { }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitStructureLink(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added visits the right side; other results visit the left one.
            if (Result == DiffResult.Added)
            {
                visitor.VisitStructureLink(Right);
            }
            else
            {
                visitor.VisitStructureLink(Left);
            }
        }
        #endregion automatically generated

        /// <summary>
        /// Checks whether this <see cref="StructureLinkDiff"/> is of type DataObjectPropRef.
        /// </summary>
        /// <returns>True, if this <see cref="StructureLinkDiff"/> is of type DataObjectPropRef.</returns>
        public bool IsDataObjectPropRef()
        {
            // A structure link is never a data object property reference, so this is constant
            // false.
            return false;
        }

        /// <summary>
        /// Converts this <see cref="StructureLinkDiff"/> to an <see cref="DataObjectPropLinkDiff"/> if <see cref="IsDataObjectPropRef()"/> yields true.
        /// </summary>
        /// <returns>Returns <c>this</c> if <see cref="IsDataObjectPropRef()"/> yields true, null otherwise.</returns>
        public DataObjectPropLinkDiff GetAsDataObjectPropRef()
        {
            // Always null, matching IsDataObjectPropRef.
            return null;
        }

        /// <summary>
        /// Checks whether this <see cref="StructureLinkDiff"/> is of type DataObjectPropSnref.
        /// </summary>
        /// <returns>True, if this <see cref="StructureLinkDiff"/> is of type DataObjectPropSnref.</returns>
        public bool IsDataObjectPropSnref()
        {
            // Constant false, like IsDataObjectPropRef.
            return false;
        }

        /// <summary>
        /// Converts this <see cref="StructureLinkDiff"/> to an <see cref="DataObjectPropLinkDiff"/> if <see cref="IsDataObjectPropSnref()"/> yields true.
        /// </summary>
        /// <returns>Returns <c>this</c> if <see cref="IsDataObjectPropSnref()"/> yields true, null otherwise.</returns>
        public DataObjectPropLinkDiff GetAsDataObjectPropSnref()
        {
            // Always null, matching IsDataObjectPropSnref.
            return null;
        }

        /// <summary>
        /// Checks whether this <see cref="StructureLinkDiff"/> is of type StructureRef.
        /// </summary>
        /// <returns>True, if this <see cref="StructureLinkDiff"/> is of type StructureRef.</returns>
        public bool IsStructureRef()
        {
            bool result = false;

            // Without a Link diff the kind cannot be told and the answer is false.
            if (Link != null)
            {
                // The kind is decided by the link diff alone, not by Left or Right.
                result = Link.IsOdxlink();
            }

            return result;
        }

        /// <summary>
        /// Converts this <see cref="StructureLinkDiff"/> to an <see cref="StructureLinkDiff"/> if <see cref="IsStructureRef()"/> yields true.
        /// </summary>
        /// <returns>Returns <c>this</c> if <see cref="IsStructureRef()"/> yields true, null otherwise.</returns>
        public StructureLinkDiff GetAsStructureRef()
        {
            // Returns this same instance, not a copy, when the check holds.
            if (!IsStructureRef())
            {
                return null;
            }
            return this;
        }

        /// <summary>
        /// Checks whether this <see cref="StructureLinkDiff"/> is of type StructureSnref.
        /// </summary>
        /// <returns>True, if this <see cref="StructureLinkDiff"/> is of type StructureSnref.</returns>
        public bool IsStructureSnref()
        {
            bool result = false;

            // With no Link, both IsStructureRef and IsStructureSnref are false.
            if (Link != null)
            {
                // Decided by the link diff's IsSnref, independently of IsStructureRef.
                result = Link.IsSnref();
            }

            return result;
        }

        /// <summary>
        /// Converts this <see cref="StructureLinkDiff"/> to an <see cref="StructureLinkDiff"/> if <see cref="IsStructureSnref()"/> yields true.
        /// </summary>
        /// <returns>Returns <c>this</c> if <see cref="IsStructureSnref()"/> yields true, null otherwise.</returns>
        public StructureLinkDiff GetAsStructureSnref()
        {
            // Returns this instance or null; never a new object.
            if (!IsStructureSnref())
            {
                return null;
            }
            return this;
        }
    }
}
