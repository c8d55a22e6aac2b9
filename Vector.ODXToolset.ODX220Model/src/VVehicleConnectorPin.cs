/*
 * Describes one VEHICLE-CONNECTOR-PIN by its number and by its kind from the nested VPinType enum.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element VEHICLE-CONNECTOR-PIN.
    /// </summary>
    public class VVehicleConnectorPin : VQualified
    {
        /// <summary>
        /// Kind of a vehicle connector pin.
        /// </summary>
        public enum VPinType
        {
            PT_Hi,
            PT_Low,
            PT_K,
            PT_L,
            PT_Tx,
            PT_Rx,
            PT_Plus,
            PT_Minus,
            PT_Single,
            endPinType
        }

        /// <summary>
        /// Unsigned, so a pin number cannot be negative; it stays 0 until set.
        /// </summary>
        protected uint mPinNumber;
        protected VPinType mType;

        public VVehicleConnectorPin(VOdxElement iParent)
            : base(iParent)
        {
            // The end marker stands for an unset kind, since it follows every real pin kind.
            mType = VPinType.endPinType;
        }

        public uint GetPinNumber() { return mPinNumber; }
        public void SetPinNumber(uint iPinNumber) { mPinNumber = iPinNumber; }

        /// <summary>
        /// Hides object.GetType with new, so only calls made through a VVehicleConnectorPin-typed
        /// reference reach this method.
        /// </summary>
        public new VPinType GetType() { return mType; }
        public void SetType(VPinType iType) { mType = iType; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitVehicleConnectorPin(this); }
    }
}
