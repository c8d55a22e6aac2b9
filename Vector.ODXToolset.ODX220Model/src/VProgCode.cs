/*
 * Holds a program-code entry as five strings. It is the program-code branch of
 * ICompuScalesProgCodeChoice, and GetAsProgCode returns the object itself.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Program code entry, one of the two choices in a computation scale.
    /// </summary>
    public class VProgCode : VOdxElement, ICompuScalesProgCodeChoice
    {
        protected string mCodeFile;
        protected string mEncryption;
        protected string mEntrypoint;
        protected string mRevision;
        protected string mSyntax;

        public VProgCode(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Code file, revision and syntax have no Has or Reset method, so null here only means the
        /// value was never set.
        /// </summary>
        public string GetCodeFile() { return mCodeFile; }
        public void SetCodeFile(string iCodeFile) { mCodeFile = iCodeFile; }

        public string GetEncryption() { return mEncryption; }
        public void SetEncryption(string iEncryption) { mEncryption = iEncryption; }
        /// <summary>
        /// Encryption and entry point are optional and tracked only by null. SetEncryption(null)
        /// has the same effect as ResetEncryption, and HasEncryption then returns false.
        /// </summary>
        public bool HasEncryption() { return mEncryption != null; }
        public void ResetEncryption() { mEncryption = null; }

        public string GetEntrypoint() { return mEntrypoint; }
        public void SetEntrypoint(string iEntrypoint) { mEntrypoint = iEntrypoint; }
        public bool HasEntrypoint() { return mEntrypoint != null; }
        public void ResetEntrypoint() { mEntrypoint = null; }

        public string GetRevision() { return mRevision; }
        public void SetRevision(string iRevision) { mRevision = iRevision; }

        public string GetSyntax() { return mSyntax; }
        public void SetSyntax(string iSyntax) { mSyntax = iSyntax; }

        /// <summary>
        /// Lets a caller that holds only the choice interface reach this object's getters without a
        /// cast.
        /// </summary>
        public VProgCode GetAsProgCode() { return this; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitProgCode(this); }
    }
}
