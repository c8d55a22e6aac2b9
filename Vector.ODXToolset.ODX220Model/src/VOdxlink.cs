/*
 * Holds the attributes of an ODXLINK: a document reference, a document type, a target id and a
 * revision, each behind its own get and set.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element ODXLINK.
    /// </summary>
    public class VOdxlink : VOdxElement, ILink
    {
        /// <summary>
        /// All fields are strings, an enum and a bool, so the memberwise copy in CloneTo is
        /// complete and no CloneChildren override is needed.
        /// </summary>
        protected string mDocref;
        protected VDoctype mDoctype;
        /// <summary>
        /// An enum cannot be null, so presence of the document type is tracked here and endDoctype
        /// serves as the empty value.
        /// </summary>
        protected bool mHasDoctype;
        protected string mIdRef;
        protected string mRevision;

        public VOdxlink(VOdxElement iParent)
            : base(iParent)
        {
            mDoctype = VDoctype.endDoctype;
        }

        public string GetDocref() { return mDocref; }
        public void SetDocref(string iDocref) { mDocref = iDocref; }
        /// <summary>
        /// Presence of the document reference is read from null; IdRef and Revision have no Has or
        /// Reset pair.
        /// </summary>
        public bool HasDocref() { return mDocref != null; }
        public void ResetDocref() { mDocref = null; }

        public VDoctype GetDoctype() { return mDoctype; }
        /// <summary>
        /// Any value, endDoctype included, marks the type as present.
        /// </summary>
        public void SetDoctype(VDoctype iDoctype) { mDoctype = iDoctype; mHasDoctype = true; }
        public bool HasDoctype() { return mHasDoctype; }
        public void ResetDoctype() { mHasDoctype = false; mDoctype = VDoctype.endDoctype; }

        public string GetIdRef() { return mIdRef; }
        public void SetIdRef(string iIdRef) { mIdRef = iIdRef; }

        public string GetRevision() { return mRevision; }
        public void SetRevision(string iRevision) { mRevision = iRevision; }

        /// <summary>
        /// Always returns null for this type.
        /// </summary>
        public VSnref GetAsSnref() { return null; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOdxlink(this); }
    }
}
