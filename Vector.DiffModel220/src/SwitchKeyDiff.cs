namespace Vector.DiffModel220
{
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Represents the result of a difference operation on the SWITCH-KEY
    /// element.
    /// </summary>
    public class SwitchKeyDiff : OdxElementDiff
    {
        /// <summary>
        /// Gets or sets the BYTE-POSITION difference.
        /// </summary>
        public PrimitiveTypeDiff<uint> BytePosition
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BytePosition", out element);
                }

                // The cast needs exactly PrimitiveTypeDiff<uint>; an entry typed for another
                // numeric type reads as null.
                return element as PrimitiveTypeDiff<uint>;
            }

            set
            {
                // Writing under this key replaces any earlier byte position difference.
                mProperties["BytePosition"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the BIT-POSITION difference.
        /// </summary>
        public PrimitiveTypeDiff<uint> BitPosition
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BitPosition", out element);
                }

                // Bit and byte positions are kept under separate keys, so setting one never
                // changes the other.
                return element as PrimitiveTypeDiff<uint>;
            }

            set
            {
                mProperties["BitPosition"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the DATA-OBJECT-PROP-SNREF difference.
        /// </summary>
        public DataObjectPropLinkDiff DataObjectPropRef
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // SystemDiff keeps the same kind of link under "DataObjectPropLink"; each
                    // class must keep reading its own key.
                    mProperties.TryGetValue("DataObjectPropRef", out element);
                }

                return element as DataObjectPropLinkDiff;
            }

            set
            {
                mProperties["DataObjectPropRef"] = value;
            }
        }
		
        /// <summary>
        /// Gets or sets the element on the left node.
        /// </summary>
        public VSwitchKey Left
        {
            get
            {
                // Null unless a VSwitchKey was stored on the left side.
                return mLeft as VSwitchKey;
            }

            set
            {
                mLeft = value;
            }
        }

        /// <summary>
        /// Gets or sets the element on the right node.
        /// </summary>
        public VSwitchKey Right
        {
            get
            {
                return mRight as VSwitchKey;
            }

            set
            {
                mRight = value;
            }
        }

        /// <summary>
        /// Both sides are null and the result is Unknown until set; callable only inside this
        /// class.
        /// </summary>
        private SwitchKeyDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        /// <param name="result">The difference result.</param>
        public SwitchKeyDiff(VSwitchKey left, VSwitchKey right, DiffResult result)
            : base(left, right, result)
        {
        }

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <param name="left">The element of the left node.</param>
        /// <param name="right">The element of the right node.</param>
        public SwitchKeyDiff(VSwitchKey left, VSwitchKey right)
            : this (left, right, DiffResult.Unknown)
        {
        }
        
		/// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitSwitchKey(this);
        }

        /// <summary>
        /// Double dispatch to a visitor.
        /// </summary>
        /// <param name="visitor">The visitor to accept.</param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // An added switch key has only a right version, so Right goes to the element visitor.
            if (Result == DiffResult.Added)
            {
                visitor.VisitSwitchKey(Right);
            }
            else
            {
                // Any other result, Unknown included, passes Left, which may be null.
                visitor.VisitSwitchKey(Left);
            }
        }
   }
}
