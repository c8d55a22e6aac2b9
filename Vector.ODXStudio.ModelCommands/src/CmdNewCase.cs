/*
 * Adds a mux case to a case collection on Execute and removes it on Undo, returning false when a
 * required reference is null. The constructor stores both references before InitializeComment
 * runs, because the comment quotes the case's name text.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewCase : Command
    {
        private readonly VCase mCase;
        private readonly VCaseCollection mCaseCollection;

        public CmdNewCase(VCaseCollection iCaseCollection, VCase iCase, ModelCategory impacts)
            : base(iCaseCollection, impacts)
        {
            mCaseCollection = iCaseCollection;
            mCase = iCase;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mCaseCollection == null)
            {
                return false;
            }
            if (mCase == null)
            {
                return false;
            }

            mCaseCollection.Add(mCase);
            return true;
        }

        public override bool Undo()
        {
            if (mCaseCollection == null)
            {
                return false;
            }

            // Only the collection is checked here, so the stored case reference goes to Remove as
            // it is.
            mCaseCollection.Remove(mCase);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Example: if GetLongShortName returns A for the case, the comment becomes Mux Case
            // 'A'.
            Comment = "Mux Case '" + ModelHelpers.GetLongShortName(mCase) + "'";
        }
    }
}
