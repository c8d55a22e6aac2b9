/*
 * Models a FUNCTION-DICTIONARY as an ODX category; it adds nothing but Accept, which calls
 * VisitFunctionDictionary on the visitor.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element FUNCTION-DICTIONARY.
    /// </summary>
    public class VFunctionDictionary : VOdxCategory
    {
        public VFunctionDictionary(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionDictionary(this); }
    }
}
