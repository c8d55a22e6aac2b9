/*
 * Models EXTERNAL-ACCESS-METHOD as a qualified element carrying one method string. The string is
 * stored unchanged, is null until it is set, and the class has no CloneChildren step of its own.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element EXTERNAL-ACCESS-METHOD.
    /// </summary>
    public class VExternalAccessMethod : VQualified
    {
        protected string mMethod;

        public VExternalAccessMethod(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetMethod() { return mMethod; }
        public void SetMethod(string iMethod) { mMethod = iMethod; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitExternalAccessMethod(this); }
    }
}
