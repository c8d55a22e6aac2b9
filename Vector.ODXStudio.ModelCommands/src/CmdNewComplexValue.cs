/*
 * Adds a complex value to its collection only when it is not already there. On undo it removes the
 * value only if this command was the one that added it. The mAdded flag carries that fact from
 * Execute to Undo, so undoing never removes a value that was present beforehand.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewComplexValue : Command
    {
        private readonly VComplexValue mComplexValue;
        private readonly VComplexValueCollection mComplexValueCollection;
        /// <summary>
        /// True only between an Execute that actually inserted the value and the Undo that removes
        /// it.
        /// </summary>
        private bool mAdded;

        public CmdNewComplexValue(VComplexValueCollection iComplexValueCollection, VComplexValue iComplexValue, ModelCategory iImpacts)
            : base(iComplexValueCollection, iImpacts)
        {
            mComplexValueCollection = iComplexValueCollection;
            mComplexValue = iComplexValue;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mComplexValueCollection == null)
            {
                return false;
            }
            if (mComplexValue == null)
            {
                return false;
            }

            // Example: if the collection already holds the value, mAdded becomes false, nothing is
            // added, and Execute still returns true.
            mAdded = !mComplexValueCollection.Contains(mComplexValue);
            if (mAdded)
            {
                mComplexValueCollection.Add(mComplexValue);
            }

            return true;
        }

        public override bool Undo()
        {
            // The Contains check skips removal if the value has already left the collection.
            // Clearing mAdded makes a second Undo a no-op, and Undo returns true either way.
            if (mAdded && mComplexValueCollection.Contains(mComplexValue))
            {
                mComplexValueCollection.Remove(mComplexValue);
                mAdded = false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "ComplexValue";
        }
    }
}
