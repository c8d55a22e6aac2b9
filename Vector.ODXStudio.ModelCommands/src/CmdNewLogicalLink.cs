/*
 * Adds a caller-supplied logical link to a logical link collection as a reversible model edit,
 * where Execute appends the stored instance and Undo removes it again.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewLogicalLink : Command
    {
        #region fields

        readonly VLogicalLink mLogicalLink;
        readonly VLogicalLinkCollection mLogicalLinkCollection;
        #endregion
        #region constructor
        /// <summary>
        /// The collection and impacted model category go to the base constructor; the comment text
        /// is set here, while InitializeCommandName supplies the command name separately.
        /// </summary>
        public CmdNewLogicalLink(VLogicalLinkCollection iLogicalLinkCollection, VLogicalLink iLogicalLink,
            ModelCategory impacts)
            : base(iLogicalLinkCollection, impacts)
        {
            mLogicalLinkCollection = iLogicalLinkCollection;
            mLogicalLink = iLogicalLink;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            if (mLogicalLinkCollection == null)
            return false;

            if (mLogicalLink == null)
            return false;

            mLogicalLinkCollection.Add(mLogicalLink);
            return true;
        }

        public override bool Undo()
        {
            // Only the collection is checked here, and Undo reports true once Remove has been
            // called.
            if (mLogicalLinkCollection == null)
            return false;

            mLogicalLinkCollection.Remove(mLogicalLink);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Logical Link";

        }
        #endregion
    }
}
