/*
 * Adds a caller-supplied option item to a config item collection as a reversible model edit, with
 * Execute appending it and Undo removing the same instance.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewOptionItem : Command
    {
        #region fields

        readonly VOptionItem mOptionItem;
        /// <summary>
        /// The target is the general config item collection, the same type CmdNewSystemItem adds
        /// system items to, so option items sit alongside other config items.
        /// </summary>
        readonly VConfigItemCollection mConfigItemCollection;
        #endregion
        #region constructor
        public CmdNewOptionItem(VConfigItemCollection iConfigItemCollection, VOptionItem iOptionItem,
            ModelCategory impacts)
            : base(iConfigItemCollection, impacts)
        {
            mConfigItemCollection = iConfigItemCollection;
            mOptionItem = iOptionItem;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            if (mConfigItemCollection == null)
            return false;

            if (mOptionItem == null)
            return false;

            mConfigItemCollection.Add(mOptionItem);
            return true;
        }

        /// <summary>
        /// Undo does not check the item for null and returns true after calling Remove.
        /// </summary>
        public override bool Undo()
        {
            if (mConfigItemCollection == null)
            return false;

            mConfigItemCollection.Remove(mOptionItem);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Option Item";

        }
        #endregion

    }
}
