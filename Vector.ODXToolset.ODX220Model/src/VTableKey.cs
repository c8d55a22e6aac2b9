/*
 * Models a TABLE-KEY parameter whose table or row reference sits behind one choice interface, so a
 * single field can hold whichever reference kind the data uses. Accept routes to VisitTableKey.
 * CloneChildren runs the base cloning first and then clones the choice.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element TABLE-KEY.
    /// </summary>
    public class VTableKey : VPositionableParam
    {
        /// <summary>
        /// Holds either alternative of the reference choice; VTableRowLink is one type that
        /// implements this interface.
        /// </summary>
        protected IOdxlinkToTableSnrefToTableTableRowLinkChoice mOdxlinkToTableSnrefToTableTableRowRefChoice;

        public VTableKey(VOdxElement iParent)
            : base(iParent)
        {
        }

        public IOdxlinkToTableSnrefToTableTableRowLinkChoice GetOdxlinkToTableSnrefToTableTableRowRefChoice() { return mOdxlinkToTableSnrefToTableTableRowRefChoice; }
        public void SetOdxlinkToTableSnrefToTableTableRowRefChoice(IOdxlinkToTableSnrefToTableTableRowLinkChoice iOdxlinkToTableSnrefToTableTableRowRefChoice) { mOdxlinkToTableSnrefToTableTableRowRefChoice = iOdxlinkToTableSnrefToTableTableRowRefChoice; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitTableKey(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            // CloneChild receives the interface-typed value, so it clones whichever concrete
            // alternative is stored.
            mOdxlinkToTableSnrefToTableTableRowRefChoice = CloneChild(mOdxlinkToTableSnrefToTableTableRowRefChoice);
        }
    }
}
