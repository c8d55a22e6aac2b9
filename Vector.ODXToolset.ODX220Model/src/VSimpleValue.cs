/*
 * Simple-value side of a simple/complex value choice, carrying a base member string. The choice
 * methods give fixed answers: IsSimpleValue is true and GetAsSimpleValue returns this object,
 * while IsComplexValue is false and GetAsComplexValue returns null.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element SIMPLE-VALUE.
    /// </summary>
    public class VSimpleValue : VOdxElement, ISimpleValueComplexValueChoice
    {
        protected string mBaseMember;

        public VSimpleValue(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetBaseMember() { return mBaseMember; }
        public void SetBaseMember(string iBaseMember) { mBaseMember = iBaseMember; }

        public VComplexValue GetAsComplexValue() { return null; }

        public VSimpleValue GetAsSimpleValue() { return this; }

        public bool IsComplexValue() { return false; }

        public bool IsSimpleValue() { return true; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitSimpleValue(this); }
    }
}
