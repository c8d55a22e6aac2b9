using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the corresponding boolean value.
    /// </summary>
    public class CmdSetIsCyclic : Command
    {
        VDiagService mParent;
        bool mOldIsCyclic;
        bool mNewIsCyclic;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. service object to work on </param>
        /// <param name="iNewIsCyclic">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetIsCyclic(VDiagService iParent, bool iNewIsCyclic, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            // The old value is not read here; Execute records it just before overwriting.
            mParent = iParent;
            mNewIsCyclic = iNewIsCyclic;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Execute()
        {
            // A null service makes Execute fail and leaves the recorded old value at its default
            // of false.
            if (mParent != null)
            {
                mOldIsCyclic = mParent.IsCyclic();
                mParent.IsCyclic(mNewIsCyclic);
            }
            else
            {
                return false;
            }
            
            // The comment is built after Execute because the old value is not known before then.
            InitializeComment();
            return true;
        }

        /// <summary>
        /// See baseclass for description.
        /// </summary>
        public override bool Undo()
        {
            if(mParent != null)
            {
                mParent.IsCyclic(mOldIsCyclic);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Initializes the command's name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of IsCyclic";
        }

        /// <summary>
	    /// Initializes the command's comment.
	    /// </summary>
        public override void InitializeComment()
        {
            // For example, false then true gives "False->True".
            Comment = mOldIsCyclic + "->" + mNewIsCyclic;
        }
    }
}
