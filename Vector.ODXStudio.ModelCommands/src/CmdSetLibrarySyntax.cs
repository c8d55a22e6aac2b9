/*
 * Changes a library's syntax string and can restore it. Execute saves the current syntax before
 * writing the new one and then builds the comment, and Undo writes the saved syntax back. A null
 * library makes both methods return false.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using System.Diagnostics.CodeAnalysis;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetLibrarySyntax : Command
    {
        private string mOldSyntax;
        private readonly string mNewSyntax;
        private readonly VLibrary mLibrary;

        public CmdSetLibrarySyntax(VLibrary iLibrary, string iNewSyntax, ModelCategory iImpacts) 
            : base(iLibrary, iImpacts)
        {
            mLibrary = iLibrary;
            mNewSyntax = iNewSyntax;
        }

        public override bool Execute()
        {
            if (mLibrary == null) { return false; }

            mOldSyntax = mLibrary.GetSyntax();    
            mLibrary.SetSyntax(mNewSyntax);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mLibrary == null) { return false; }

            mLibrary.SetSyntax(mOldSyntax);
            return true;
        }

        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Library's Syntax";
        }

        public override void InitializeComment()
        {
            // Produces "old -> new". Before Execute has saved a value, the old part is null and
            // appears empty.
            Comment = mOldSyntax;
            Comment += " -> ";
            Comment += mNewSyntax;
        }	
    }
}
