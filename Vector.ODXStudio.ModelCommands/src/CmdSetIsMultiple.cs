using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set the corresponding boolean value.
    /// </summary>
    public class CmdSetIsMultiple : Command
    {
        VDiagService mParent;
        bool mOldIsMultiple;
        bool mNewIsMultiple;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iParent">diag. service object to work on </param>
        /// <param name="iNewIsMultiple">new value that is to be set</param>
        /// <param name="iImpacts">Tells the Command and the Command Framework which Carriers are impacted by the command.</param>
        public CmdSetIsMultiple(VDiagService iParent, bool iNewIsMultiple, ModelCategory iImpacts)
            : base (iParent, iImpacts)
        {
            // The old value is not read here; Execute records it just before overwriting.
            mParent = iParent;
            mNewIsMultiple = iNewIsMultiple;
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
                mOldIsMultiple = mParent.IsMultiple();
                mParent.IsMultiple(mNewIsMultiple);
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
                mParent.IsMultiple(mOldIsMultiple);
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
            CommandName = "Setting of IsMultiple";
        }

        /// <summary>
	    /// Initializes the command's comment.
	    /// </summary>
        public override void InitializeComment()
        {
            // For example, true then false gives "True->False".
            Comment = mOldIsMultiple + "->" + mNewIsMultiple;
        }
    }
}
