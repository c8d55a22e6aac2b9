/*
 * Sets the text content of a VQualified's or VRelatedDoc's description, creating the description
 * when the element has none. The constructor first passes the content through
 * XHTMLHelper.ConvertToValidDescriptionContent. Execute records the previous content, or null when
 * it had to create the description, and Undo uses that value either to restore the text or to
 * remove the description.
 */
using Vector.ODXStudio.Helpers;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set a DescriptionContent
    /// </summary>
    public class CmdSetDescriptionContent : Command
    {
        /// <summary>
        /// Null after Execute creates a description; otherwise it holds the content that was there
        /// before.
        /// </summary>
        private string mOldContent;
        private readonly string mNewContent;
        private readonly VOdxElement mParent;

        public CmdSetDescriptionContent(
            VOdxElement iParent,
            string iNewContent,
            ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            // The content is passed both as the input and as the ref output, so the stored content
            // is whatever the conversion leaves in iNewContent.
            XHTMLHelper.ConvertToValidDescriptionContent(iNewContent, ref iNewContent);
            mNewContent = iNewContent;
        }

        public override bool Execute()
        {
            if (mParent is VQualified)
            {
                // Without a description, a new one is created with the content and attached. The
                // content is then set again through the element after the branch, with the same
                // value.
                if (!(mParent as VQualified).HasDesc())
                {
                    mOldContent = null;
                    VDescription tDesc = ModelHelpers.CreateNewDescription(mParent);
                    tDesc.SetContent(mNewContent);
                    (mParent as VQualified).SetDesc(tDesc);
                }
                else
                {
                    // An existing description keeps its object; only its content is replaced
                    // below.
                    mOldContent = (mParent as VQualified).Desc().GetContent();
                }
                (mParent as VQualified).Desc().SetContent(mNewContent);
            }
            else if (mParent is VRelatedDoc)
            {
                if (!(mParent as VRelatedDoc).HasDesc())
                {
                    mOldContent = null;
                    VDescription tDesc = ModelHelpers.CreateNewDescription(mParent);
                    tDesc.SetContent(mNewContent);
                    (mParent as VRelatedDoc).SetDesc(tDesc);
                }
                else
                {
                    mOldContent = (mParent as VRelatedDoc).GetDesc().GetContent();
                }
                (mParent as VRelatedDoc).GetDesc().SetContent(mNewContent);
            }
            else
            {
                return false;
            }
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mParent is VQualified)
            {
                // Null or empty old content removes the whole description. This also applies when
                // a description existed before but had empty content.
                if (string.IsNullOrEmpty(mOldContent))
                    (mParent as VQualified).SetDesc(null);
                else
                    (mParent as VQualified).Desc().SetContent(mOldContent);
            }
            else if (mParent is VRelatedDoc)
            {
                // Same rule as for VQualified: empty or null old content makes Undo clear the
                // description.
                if (string.IsNullOrEmpty(mOldContent))
                    (mParent as VRelatedDoc).SetDesc(null);
                else
                    (mParent as VRelatedDoc).GetDesc().SetContent(mOldContent);
            }
            else
            {
                return false;
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Description's Content";
        }

        public override void InitializeComment()
        {
            // This command leaves its comment empty.
            Comment = string.Empty;
        }
    }
}
