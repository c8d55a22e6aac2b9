using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.Patterns
{
    /// <summary>
    /// Base of every undoable edit on the ODX model. The Command Framework calls Execute and Undo;
    /// CommandName and Comment describe the change in the history.
    /// </summary>
    public abstract class Command
    {
        private string mCommandName;
        private bool mCommandNameSet;

        /// <summary>
        /// The name and comment are not built here: derived commands build them from fields that
        /// their own constructors set after this one has run.
        /// </summary>
        protected Command(VOdxElement element, ModelCategory impacts)
        {
            OdxElement = element;
            ImpactedModelCategory = impacts;
        }

        /// <summary>
        /// The element or collection the command works on.
        /// </summary>
        public VOdxElement OdxElement { get; }

        /// <summary>
        /// The carriers impacted by the command.
        /// </summary>
        public ModelCategory ImpactedModelCategory { get; }

        /// <summary>
        /// The command's name; built by InitializeCommandName when it is first wanted, unless it was set before.
        /// </summary>
        public string CommandName
        {
            get
            {
                if (!mCommandNameSet)
                {
                    mCommandNameSet = true;
                    InitializeCommandName();
                }
                return mCommandName;
            }
            set
            {
                mCommandNameSet = true;
                mCommandName = value;
            }
        }

        /// <summary>
        /// The command's comment, set by InitializeComment.
        /// </summary>
        public string Comment { get; set; }

        /// <summary>
        /// Applies the change; false when nothing was changed.
        /// </summary>
        public abstract bool Execute();

        /// <summary>
        /// Takes back the change of the last Execute.
        /// </summary>
        public abstract bool Undo();

        /// <summary>
        /// Sets CommandName.
        /// </summary>
        public abstract void InitializeCommandName();

        /// <summary>
        /// Sets Comment.
        /// </summary>
        public abstract void InitializeComment();
    }
}
