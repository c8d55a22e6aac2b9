/*
 * Holds one reference that may be any implementation of
 * ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice, such as VPhysConstLink, and passes it
 * through CloneChild on cloning.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element POS-RESPONSE-SUPPRESSABLE.
    /// </summary>
    public class VPosResponseSuppressable : VOdxElement
    {
        /// <summary>
        /// Typed by the choice interface, so the runtime type of the stored object tells which kind
        /// of link was chosen.
        /// </summary>
        protected ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice mCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice;

        public VPosResponseSuppressable(VOdxElement iParent)
            : base(iParent)
        {
        }

        public ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice GetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice() { return mCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice; }
        public void SetCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice(ICodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice iCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice) { mCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice = iCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPosResponseSuppressable(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // CloneChild works with the interface as T: an implementation that is a VOdxElement,
            // like VPhysConstLink, is copied with this clone as parent and cast back to the
            // interface; any other implementation stays shared, and null stays null.
            mCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice = CloneChild(mCodedConstLinkValueLinkPhysConstLinkTableKeyLinkChoice);
        }
    }
}
