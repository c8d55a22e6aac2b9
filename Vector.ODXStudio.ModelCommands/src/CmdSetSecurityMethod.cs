/*
 * Replaces, adds or removes a security element's security method as a reversible model edit.
 * Execute remembers the current method before setting the new one, and Undo sets the remembered
 * one back. The command name and comment are derived from the old and new methods only once
 * Execute has recorded the old one.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetSecurityMethod : Command
    {
        #region fields
        /// <summary>
        /// Null until Execute runs; Undo passes it back to SetSecurityMethod, so undoing a creation
        /// sets null again.
        /// </summary>
        VSecurityMethod mOldSecurityMethod;
        readonly VSecurityMethod mNewSecurityMethod;
        readonly VSecurity mParent;
        #endregion

        public CmdSetSecurityMethod(VSecurity iParent, VSecurityMethod iNewSecurityMethod, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewSecurityMethod = iNewSecurityMethod;
        }

        public override bool Execute()
        {
            if (mParent == null)
                return false;

            // Read before the setter so Undo restores what was there.
            mOldSecurityMethod = mParent.GetSecurityMethod();

            mParent.SetSecurityMethod(mNewSecurityMethod);

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            mParent.SetSecurityMethod(mOldSecurityMethod);

            return true;
        }

        public override void InitializeCommandName()
        {
            // Example: no old method and a new one give "New Security's Security Method", an old
            // one and a null new one give "Delete Security's Security Method", and both present
            // give "Set Security's Security Method".
            if (mOldSecurityMethod == null)
            {
                CommandName = "New ";
            }
            else if (mNewSecurityMethod == null)
            {
                CommandName = "Delete ";
            }
            else
            {
                CommandName = "Set ";
            }
            CommandName += "Security's Security Method";
        }

        public override void InitializeComment()
        {
            // The name is rebuilt here because it depends on mOldSecurityMethod, which is only
            // known after Execute.
            InitializeCommandName();

            if (mOldSecurityMethod != null && mNewSecurityMethod != null)
            {
                // Each side is shown as its base member followed by its type in parentheses, with
                // VEnumMapper mapping the type value to text.
                this.Comment = mOldSecurityMethod.GetBaseMember() + " (" + 
                    VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldSecurityMethod.GetType()) + ")";
                this.Comment += " -> ";
                this.Comment += mNewSecurityMethod.GetBaseMember() + " (" + 
                    VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewSecurityMethod.GetType()) + ")";
            }
            else if (mNewSecurityMethod != null)
            {
                this.Comment = mNewSecurityMethod.GetBaseMember() + " (" + 
                    VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mNewSecurityMethod.GetType()) + ")";
            }
            else if (mOldSecurityMethod != null)
            {
                // When both methods are null no branch matches and Comment keeps its prior value.
                this.Comment = mOldSecurityMethod.GetBaseMember() + " (" +
                    VEnumMapper.Instance().GetSessionSubElemTypeStr((uint)mOldSecurityMethod.GetType()) + ")";
            }
        }
    }
}
