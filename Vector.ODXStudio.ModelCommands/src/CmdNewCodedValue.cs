/*
 * Appends one coded-value string to a string collection on Execute and removes that string again
 * on Undo. The value itself becomes the command's comment, and the command name is the fixed "New
 * CodedValue".
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewCodedValue : Command
    {
        private readonly string mCodedValue;
        private readonly VStringCollection mCodedValuesCollection;

        public CmdNewCodedValue(VStringCollection iCodedValuesCollection, string iCodedValue, ModelCategory iImpacts)
            : base(iCodedValuesCollection, iImpacts)
        {
            mCodedValuesCollection = iCodedValuesCollection;
            mCodedValue = iCodedValue;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mCodedValuesCollection == null)
            {
                return false;
            }
            // IsNullOrEmpty rejects both null and the empty string, so Execute returns false for
            // either and adds nothing.
            if (string.IsNullOrEmpty(mCodedValue))
            {
                return false;
            }

            mCodedValuesCollection.Add(mCodedValue);
            return true;
        }

        public override bool Undo()
        {
            if (mCodedValuesCollection == null)
            {
                return false;
            }

            // Undo checks only the collection and passes the stored string to Remove.
            mCodedValuesCollection.Remove(mCodedValue);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New CodedValue";
        }

        public override void InitializeComment()
        {
            // The raw value is shown with no quotes or prefix. An empty value gives an empty
            // comment, and a null value leaves Comment null.
            Comment = mCodedValue;
        }
    }
}
