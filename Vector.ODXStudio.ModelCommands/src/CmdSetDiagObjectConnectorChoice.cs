/*
 * Undoable command that swaps a component connector's diag object connector choice, which is
 * either a local diag object connector or a reference to one. Execute rejects a null connector or
 * a null new choice, saves the current choice and sets the new one. Undo restores the saved
 * choice, but only while the connector still reports having a choice. The undo comment shows the
 * swap as "old->new", naming each side's kind and connector name.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetDiagObjectConnectorChoice : Command
    {
        /// <summary>
        /// Filled by Execute with whatever the connector returned before the change; Undo writes it
        /// back as is.
        /// </summary>
        private IDiagObjectConnectorDiagObjectConnectorLinkChoice mOldDiagObjectConnectorChoice;
        private readonly IDiagObjectConnectorDiagObjectConnectorLinkChoice mNewDiagObjectConnectorChoice;
        private readonly VComponentConnector mComponentConnector;

        public CmdSetDiagObjectConnectorChoice(VComponentConnector iParent, IDiagObjectConnectorDiagObjectConnectorLinkChoice iNewDiagObjectConnectorChoice, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mComponentConnector = iParent;
            mNewDiagObjectConnectorChoice = iNewDiagObjectConnectorChoice;
        }

        public override bool Execute()
        {
            if (mComponentConnector == null) return false;
            // A null new choice is refused, so this command cannot be used to clear the choice.
            if (mNewDiagObjectConnectorChoice == null) return false;

            mOldDiagObjectConnectorChoice = mComponentConnector.GetDiagObjectConnectorDiagObjectConnectorLinkChoice();
            mComponentConnector.SetDiagObjectConnectorDiagObjectConnectorLinkChoice(mNewDiagObjectConnectorChoice);

            // Built after the swap because it describes both the saved old choice and the new one.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mComponentConnector == null) return false;
            // If the connector has no choice at undo time, Undo returns false and restores
            // nothing.
            if (! mComponentConnector.HasDiagObjectConnectorDiagObjectConnectorLinkChoice()) return false;
            mComponentConnector.SetDiagObjectConnectorDiagObjectConnectorLinkChoice(mOldDiagObjectConnectorChoice);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of DiagObjectConnector";
        }

        public override void InitializeComment()
        {
            // Cleared first so that the early returns below leave an empty comment instead of an
            // earlier one.
            Comment = string.Empty;

            // No text when either side is missing, for example when the connector had no choice
            // before Execute.
            if(mOldDiagObjectConnectorChoice == null) return;
            if(mNewDiagObjectConnectorChoice == null) return;

            // Starts null, is set by whichever branch matches the old choice, and is then reused
            // for the new choice.
            VDiagObjectConnector theDiagObjectConnector = null;

            if (mOldDiagObjectConnectorChoice.IsDiagObjectConnector())
            {
                Comment += "local DiagObjectConnector";
                theDiagObjectConnector = mOldDiagObjectConnectorChoice.GetAsDiagObjectConnector();
            }
            else if (mOldDiagObjectConnectorChoice.IsDiagObjectConnectorRef())
            {
                Comment += "referenced DiagObjectConnector";
                // A reference that does not resolve to a connector leaves the variable unchanged,
                // so only the kind is certain in the text.
                if (mOldDiagObjectConnectorChoice.GetAsDiagObjectConnectorRef().HasDiagObjectConnector())
                {
                    theDiagObjectConnector = mOldDiagObjectConnectorChoice.GetAsDiagObjectConnectorRef().GetDiagObjectConnector();
                }
            }
            // Example: old local connector A, new reference to B gives "local DiagObjectConnector
            // 'A'->referenced DiagObjectConnector 'B'" (names as returned by GetLongShortName).
            var theName = ModelHelpers.GetLongShortName(theDiagObjectConnector);
            Comment += " '" + theName + "'";

            Comment += "->";

            if (mNewDiagObjectConnectorChoice.IsDiagObjectConnector())
            {
                Comment += "local DiagObjectConnector";
                theDiagObjectConnector = mNewDiagObjectConnectorChoice.GetAsDiagObjectConnector();
            }
            else if (mNewDiagObjectConnectorChoice.IsDiagObjectConnectorRef())
            {
                Comment += "referenced DiagObjectConnector";
                if (mNewDiagObjectConnectorChoice.GetAsDiagObjectConnectorRef().HasDiagObjectConnector())
                {
                    theDiagObjectConnector = mNewDiagObjectConnectorChoice.GetAsDiagObjectConnectorRef().GetDiagObjectConnector();
                }
            }
            theName = ModelHelpers.GetLongShortName(theDiagObjectConnector);
            Comment += " '" + theName + "'";
        }
    }
}
