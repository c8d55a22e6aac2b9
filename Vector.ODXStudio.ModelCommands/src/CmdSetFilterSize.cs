using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting the fixed filter size property
    /// </summary>
    public class CmdSetFilterSize : Command
    {
        /// <summary>
        /// Set only in Execute, from the current value, so Undo restores what was there at
        /// execution time.
        /// </summary>
        private uint mOldFilterSize;
        private readonly uint mNewFilterSize;
        private readonly VSizedefFilter mParent;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetFilterSize"/> class.
        /// </summary>
        /// <param name="iParent">The VSizedefFilter object whose filter size property should be changed.</param>
        /// <param name="iNewFilterSize">The new filter size.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdSetFilterSize(VSizedefFilter iParent, uint iNewFilterSize, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewFilterSize = iNewFilterSize;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }
            // The old size has to be read before the setter runs, or the value to restore would be
            // lost.
            mOldFilterSize = mParent.GetFilterSize();
            mParent.SetFilterSize(mNewFilterSize);
            // The comment is built here instead of in the constructor, because the old value is
            // only known at this point. Example: "8->16".
            InitializeComment(); 
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            // Undo has no null check and relies on Execute having succeeded, which means the
            // parent was not null.
            mParent.SetFilterSize(mOldFilterSize);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Filter Size";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            Comment = mOldFilterSize + "->" + mNewFilterSize;
        }
    }
}
