/*
 * Represents the comparison of two VLibrary model elements, keeping one sub-diff per attribute in
 * the inherited mProperties store under string keys that match the property names. Each typed
 * property reads its entry back with an as-cast, so a missing key or a stored diff of another type
 * gives null rather than an exception. Left and Right expose the compared elements, and the
 * constructors fix the diff state, with Unknown as the default. The two Accept overloads pass
 * either this diff or one of the compared elements to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    /// <summary>
    /// diffs <see cref="VLibrary"/>.
    /// </summary>
    public class LibraryDiff : QualifiedDiff
    {
        /// <summary>
        /// The getter and the setter share the literal key "CodeFile"; changing one without the
        /// other makes writes land under one key while reads look under another and return null.
        /// </summary>
        public PrimitiveTypeDiff<string> CodeFile
        {
            get
            {
                // Starts as null, so the getter returns null when mProperties is null or holds no
                // entry under the key.
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("CodeFile", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                // Assigning through the indexer overwrites any earlier sub-diff stored under the
                // same key.
                mProperties["CodeFile"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Encryption
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Encryption", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Encryption"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Syntax
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Syntax", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Syntax"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Revision
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Revision", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Revision"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Entrypoint
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Entrypoint", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Entrypoint"] = value;
            }
        }
        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Id", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }
        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out result);
                }
                return result as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }
        /// <summary>
        /// Left and Right reinterpret the base fields mLeft and mRight; if those hold an object
        /// that is not a VLibrary, these getters return null.
        /// </summary>
        public VLibrary Left { get { return mLeft as VLibrary; } set { mLeft = value; } }
        public VLibrary Right { get { return mRight as VLibrary; } set { mRight = value; } }

        /// <summary>
        /// Creates a new LibraryDiff object.
        /// </summary>
        public LibraryDiff(VLibrary left, VLibrary right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Creates a LibraryDiff element that has a diff state DiffResult.Unknown
        /// </summary>
        public LibraryDiff(VLibrary left, VLibrary right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        /// <summary>
        /// Yields a diff with no compared elements and state Unknown; because it is private,
        /// outside code must use one of the public constructors.
        /// </summary>
        private LibraryDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Accepts an Odx diff model visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // Double dispatch: the visitor receives this diff object itself, not the compared
            // libraries.
            visitor.VisitLibrary(this);
        }

        /// <summary>
        /// Accepts an Odx element visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // Only Added selects Right; any other Result, including Unknown, passes Left to the
            // visitor.
            if(Result == DiffResult.Added)
            {
                visitor.VisitLibrary(Right);
            }
            else
            {
                visitor.VisitLibrary(Left);
            }
        }
    }
}
