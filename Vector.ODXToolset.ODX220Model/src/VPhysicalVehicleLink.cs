/*
 * Adds a type string to a qualified element.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element PHYSICAL-VEHICLE-LINK.
    /// </summary>
    public class VPhysicalVehicleLink : VQualified
    {
        protected string mType;

        public VPhysicalVehicleLink(VOdxElement iParent)
            : base(iParent)
        {
        }

        /// <summary>
        /// Hides object.GetType with new: only a call through a VPhysicalVehicleLink reference
        /// returns this string, while a call through a base or object reference returns the
        /// System.Type.
        /// </summary>
        public new string GetType() { return mType; }
        public void SetType(string iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitPhysicalVehicleLink(this); }
    }
}
