namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// An XML processing instruction kept with an element: a target name and its content.
    /// </summary>
    public class VProcessingInstruction
    {
        protected string mName;
        protected string mContent;

        public VProcessingInstruction(string iName, string iContent)
        {
            mName = iName;
            mContent = iContent;
        }

        public string GetName()
        {
            return mName;
        }

        public string GetContent()
        {
            return mContent;
        }

        public void SetContent(string iContent)
        {
            mContent = iContent;
        }
    }
}
