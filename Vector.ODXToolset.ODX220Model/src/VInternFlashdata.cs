/*
 * Adds an inline data string to the flash data model and routes visitors to VisitInternFlashdata.
 * The string is null until SetData runs and is stored without any check.
 */
namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Class representation for element INTERN-FLASHDATA.
    /// </summary>
    public class VInternFlashdata : VFlashdata
    {
        protected string mData;

        public VInternFlashdata(VOdxElement iParent)
            : base(iParent)
        {
        }

        public string GetData() { return mData; }
        public void SetData(string iData) { mData = iData; }

        public override void Accept(VOdxElementVisitor visitor) { visitor.VisitInternFlashdata(this); }
    }
}
