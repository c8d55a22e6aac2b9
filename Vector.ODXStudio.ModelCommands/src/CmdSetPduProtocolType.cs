using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;
namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Represents a Command that sets the PduProtocolType property of a ProtStack element
    /// </summary>
    public class CmdSetPduProtocolType : Command
    {
        /// <summary>
        /// Parent MainDisplayObject of this command
        /// </summary>
        private readonly VProtStack mParent;
        /// <summary>
        /// The PduProtocolType property before
        /// </summary>
        private string mOldType;
        /// <summary>
        /// The PduProtocolType property after
        /// </summary>
        private readonly string mNewType;
        /* ----------------------------------------------------------------------*/

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetPduProtocolType"/> class.
        /// </summary>
        /// <param name="iParent">Parent of this command</param>
        /// <param name="iNewType">The new PduProtocolType property</param>
        /// <param name="iImpacts">The impacted catgeory.</param>
        public CmdSetPduProtocolType(VProtStack iParent, string iNewType, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewType = iNewType;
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

            // The old type is read first so Undo can restore it; null is kept as it is.
            mOldType = mParent.GetPduProtocolType();
            mParent.SetPduProtocolType(mNewType);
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
            mParent.SetPduProtocolType(mOldType);
            return true;
        }

        /// <summary>
        /// Initializes the CommandName property
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of ProtStack's '" + ModelHelpers.GetLongShortName(mParent) + "' PDU Protocol Type";
        }

        /// <summary>
        /// Initializes the Comment property
        /// </summary>
        public override void InitializeComment()
        {
            // The name is rebuilt here so it shows the stack's name when the change is made.
            InitializeCommandName();
            // Null sides print as empty, so setting "A" from null gives "->A".
            Comment = mOldType + "->" + mNewType;
        }
    }
}
