namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of FUNCTION-DICTIONARY elements; elements added take the list as parent.
    /// </summary>
    public class VFunctionDictionaryCollection : VOdxElementCollection<VFunctionDictionary>
    {
        public VFunctionDictionaryCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitFunctionDictionaryCollection(this); }
    }
}
