using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting the flashdata link property
    /// </summary>
    public class CmdSetFlashdataLink : Command
    {
        private VFlashdataLink mOldFlashdataLink;
        private readonly VFlashdataLink mNewFlashdataLink;
        private readonly VDatablock mParent;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetFlashdataLink"/> class.
        /// </summary>
        /// <param name="iParent">The VDatablock object whose flashdata link property should be changed.</param>
        /// <param name="iNewFlashdataLink">The new flashdata link.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdSetFlashdataLink(VDatablock iParent, VFlashdataLink iNewFlashdataLink, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewFlashdataLink = iNewFlashdataLink;
            InitializeComment();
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
            // The previous link is stored before it is replaced, so Undo can restore it; that
            // previous link may be null.
            mOldFlashdataLink = mParent.GetFlashdataRef();
            mParent.SetFlashdataRef(mNewFlashdataLink);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            // Undo has no null check and relies on Execute having run with a non-null parent.
            mParent.SetFlashdataRef(mOldFlashdataLink);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of FlashdataLink";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // The history entry carries no description; only the command name identifies it.
            Comment = string.Empty;
        }
    }
}
