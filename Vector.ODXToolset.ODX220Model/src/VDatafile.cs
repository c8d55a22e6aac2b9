/*
 * Holds the DATAFILE content: a base member string and a flag for late-bound data files, with
 * paired read and write overloads for the flag. It has no child elements, so it does not override
 * CloneChildren.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DATAFILE.
    /// </summary>
    public class VDatafile : VOdxElement
    {
        protected string mBaseMember;
        protected bool mIsLateboundDatafile;

        public VDatafile(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        /// <summary>
        /// Both overloads share one name. The parameterless one reads the flag, which is false
        /// until the one-argument overload sets it.
        /// </summary>
        public bool IsLateboundDatafile() { return mIsLateboundDatafile; }
        public void IsLateboundDatafile(bool iLateboundDatafile) { mIsLateboundDatafile = iLateboundDatafile; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDatafile(this); }
    }
}
