using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the Number property of a VXdoc element
    /// </summary>
    public class CmdSetNumber : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private VXdoc mParent;
        /// <summary>
        /// The Number property before
        /// </summary>
        private string mOldNumber;
        /// <summary>
        /// The Number property after
        /// </summary>
        private readonly string mNewNumber;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetNumber"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewNumber">The new Number property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetNumber(VXdoc iParent, string iNewNumber, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewNumber = iNewNumber;
        }

        /// <summary>
        /// Executes the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // A null old number is allowed and is kept as it is, so Undo restores null.
            mOldNumber = mParent.GetNumber();
            mParent.SetNumber(mNewNumber);
            InitializeComment();
            return true;
        }

        /// <summary>
        /// Reverts the command.
        /// Calls the model manipulation method
        /// </summary>
        /// <returns>True if the command executes successfully, false if command execution fails</returns>
        public override bool Undo()
        {
            mParent.SetNumber(mOldNumber);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Number";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // This name replaces the generic one from InitializeCommandName once the change has
            // run.
            CommandName = "Setting of XDoc's '" + ModelHelpers.GetLongShortName(mParent) + " Number";
            Comment = string.Empty;
            // Null sides are left out but the arrow stays, so clearing "12" gives "12->" and
            // setting it from null gives "->12".
            if (mOldNumber != null)
            {
                Comment += mOldNumber;
            }
            Comment += "->";
            if (mNewNumber != null)
            {
                Comment += mNewNumber;
            }
        }
    }
}
