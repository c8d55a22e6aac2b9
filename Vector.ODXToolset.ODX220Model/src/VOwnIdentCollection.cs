namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of OWN-IDENT elements; elements added take the list as parent.
    /// </summary>
    public class VOwnIdentCollection : VOdxElementCollection<VOwnIdent>
    {
        public VOwnIdentCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitOwnIdentCollection(this); }
    }
}
