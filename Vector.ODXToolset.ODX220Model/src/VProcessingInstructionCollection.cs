namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Ordered list of PROCESSING-INSTRUCTION elements; elements added take the list as parent.
    /// </summary>
    public class VProcessingInstructionCollection : VOdxElementCollection<VProcessingInstruction>
    {
        public VProcessingInstructionCollection(VOdxElement iParent)
            : base(iParent)
        {
        }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProcessingInstructionCollection(this); }
    }
}
