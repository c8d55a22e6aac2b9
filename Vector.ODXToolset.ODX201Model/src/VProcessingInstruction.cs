/*
 * Plain name and content pair outside the ODX element tree, so setting either raises no change
 * notification; the copy constructor copies both strings from another instance.
 */
using System;

namespace Vector.ODXToolset.ODX201Model
{
    [Serializable()]
    public class VProcessingInstruction
    {
        public VProcessingInstruction()
        {
        }
        public VProcessingInstruction(VProcessingInstruction iRhs)
        {
            mName = iRhs.GetName();
            mContent = iRhs.GetContent();
        }

        public string GetName() { return mName; }
        public void SetName(string iName) 
        { 
            mName = iName;
        }

        public string GetContent() { return mContent; }
        public void SetContent(string iContent) 
        { 
            mContent = iContent;
        }

      private string mName;
      private string mContent;
    } //class VProcessingInstruction

}
