/*
 * Represents the comparison of two VLibraryLink elements, storing a Link sub-diff and a nested
 * LibraryDiff in the inherited keyed property store and exposing the compared elements as Left and
 * Right. The Accept overloads send either this diff or one of the compared elements to a visitor.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class LibraryLinkDiff : OdxElementDiff
    {
        /// <summary>
        /// Typed as the interface ILinkDiff, so any stored diff that implements it is returned;
        /// anything else under "Link" reads as null.
        /// </summary>
        public ILinkDiff Link
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Link", out result);
                }
                return result as ILinkDiff;
            }
            set
            {
                mProperties["Link"] = value;
            }
        }
        /// <summary>
        /// Nests a full LibraryDiff under the key "Library", letting a link diff carry the
        /// comparison of a library as a child element.
        /// </summary>
        public LibraryDiff Library
        {
            get
            {
                IDiffElement result = null;
                if(mProperties != null)
                {
                    mProperties.TryGetValue("Library", out result);
                }
                return result as LibraryDiff;
            }
            set
            {
                mProperties["Library"] = value;
            }
        }
        public VLibraryLink Left { get { return mLeft as VLibraryLink; } set { mLeft = value; } }
        public VLibraryLink Right { get { return mRight as VLibraryLink; } set { mRight = value; } }

        /// <summary>
        /// Creates a new LibraryLinkDiff object.
        /// </summary>
        public LibraryLinkDiff(VLibraryLink left, VLibraryLink right, DiffResult result)
            : base(left, right, result)
        {

        }

        /// <summary>
        /// Creates a LibraryLinkDiff element that has a diff state DiffResult.Unknown
        /// </summary>
        public LibraryLinkDiff(VLibraryLink left, VLibraryLink right)
            : this(left, right, DiffResult.Unknown)
        {

        }

        private LibraryLinkDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }
        /// <summary>
        /// Accepts an Odx diff model visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitLibraryLink(this);
        }

        /// <summary>
        /// Accepts an Odx element visitor
        /// </summary>
        /// <param name="visitor"></param>
        public override void Accept(VOdxElementVisitor visitor)
        {
            // As in the other diff types, Right is visited only when Result is Added; otherwise
            // Left is passed, and it is null if the diff was built with a null left side.
            if(Result == DiffResult.Added)
            {
                visitor.VisitLibraryLink(Right);
            }
            else
            {
                visitor.VisitLibraryLink(Left);
            }
        }
    }
}
