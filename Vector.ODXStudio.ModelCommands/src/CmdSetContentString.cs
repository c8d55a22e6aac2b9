/*
 * Sets the text content of an ODX element as an undoable command, with ContentHelper doing the
 * reading and writing. Execute records the previous content before writing, and Undo writes it
 * back; both return the helper's result.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetContentString : Command
    {
        private string mOldContent;

        private readonly string mNewContent;
        private readonly VOdxElement mOdxElement;

        public CmdSetContentString(VOdxElement iOdxElement, string iNewContent, ModelCategory iImpacts) : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewContent = iNewContent;
        }

        public override bool Execute()
        {
            mOldContent = ContentHelper.GetContentString(mOdxElement);
            bool result = ContentHelper.SetContentString(mNewContent, mOdxElement);

            InitializeComment();
            return result;
        }

        public override bool Undo()
        {
            return ContentHelper.SetContentString(mOldContent, mOdxElement);
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Content";
        }

        public override void InitializeComment()
        {
            // This overwrites the name from InitializeCommandName with one that includes the
            // element's runtime type.
            CommandName = "Setting of " + mOdxElement.GetType() + "'s Content";

            // Null parts are skipped, so an old value 'a' and a null new value give 'a->'.
            Comment = string.Empty;
            if (mOldContent != null)
            {
                Comment += mOldContent;
            }

            Comment += "->";

            if (mNewContent != null)
            {
                Comment += mNewContent;
            }
        }
    }
}
