/*
 * Adds a caller-supplied system item to a config item collection as a reversible model edit, with
 * Execute appending it and Undo removing that same instance.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewSystemItem : Command
    {
        #region fields

        readonly VSystemItem mSystemItem;
        /// <summary>
        /// This is the same general config item collection type that CmdNewOptionItem targets, so
        /// system items are added alongside other config items.
        /// </summary>
        readonly VConfigItemCollection mConfigItemCollection;
        #endregion
        #region constructor
        public CmdNewSystemItem(VConfigItemCollection iConfigItemCollection, VSystemItem iSystemItem,
            ModelCategory impacts)
            : base(iConfigItemCollection, impacts)
        {
            mConfigItemCollection = iConfigItemCollection;
            mSystemItem = iSystemItem;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // Returns false and leaves the collection unchanged when either reference is null.
            if (mConfigItemCollection == null)
            return false;

            if (mSystemItem == null)
            return false;

            mConfigItemCollection.Add(mSystemItem);
            return true;
        }

        public override bool Undo()
        {
            if (mConfigItemCollection == null)
            return false;

            mConfigItemCollection.Remove(mSystemItem);

            return true;
        }

        public override void InitializeCommandName()
        {
            // Only the verb is set here; the element kind comes from the comment.
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "System Item";

        }
        #endregion
    }
}
