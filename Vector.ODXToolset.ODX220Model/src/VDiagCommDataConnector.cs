/*
 * Groups a read connector, a write connector and an uncompressed size for a
 * DIAG-COMM-DATA-CONNECTOR. Both connectors start as null and are set separately. Cloning runs the
 * base step and then passes each connector through CloneChild, while the size stays a plain
 * number.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element DIAG-COMM-DATA-CONNECTOR.
    /// </summary>
    public class VDiagCommDataConnector : VOdxElement
    {
        protected VReadDiagCommConnector mReadDiagCommConnector;
        /// <summary>
        /// The size has no presence flag, so a size never set and a size set to 0 both read as 0.
        /// </summary>
        protected uint mUncompressedSize;
        protected VWriteDiagCommConnector mWriteDiagCommConnector;

        public VDiagCommDataConnector(VOdxElement iParent)
            : base(iParent)
        {
        }

        public VReadDiagCommConnector GetReadDiagCommConnector() { return mReadDiagCommConnector; }
        public void SetReadDiagCommConnector(VReadDiagCommConnector iReadDiagCommConnector) { mReadDiagCommConnector = iReadDiagCommConnector; }

        public uint GetUncompressedSize() { return mUncompressedSize; }
        public void SetUncompressedSize(uint iUncompressedSize) { mUncompressedSize = iUncompressedSize; }

        public VWriteDiagCommConnector GetWriteDiagCommConnector() { return mWriteDiagCommConnector; }
        public void SetWriteDiagCommConnector(VWriteDiagCommConnector iWriteDiagCommConnector) { mWriteDiagCommConnector = iWriteDiagCommConnector; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitDiagCommDataConnector(this); }

        internal override void CloneChildren()
        {
            base.CloneChildren();
            mReadDiagCommConnector = CloneChild(mReadDiagCommConnector);
            // Read is cloned before write. Each connector is null until its setter is called.
            mWriteDiagCommConnector = CloneChild(mWriteDiagCommConnector);
        }
    }
}
