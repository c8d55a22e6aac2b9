using System;

using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Undoable command that replaces one value in a DTC value collection, matched by value.
    /// </summary>
    public class CmdSetDtcValue : Command
    {
        private readonly VUIntCollection mParent;
        private readonly uint mOldDtcValue;
        private readonly uint mNewDtcValue;
        public CmdSetDtcValue(VUIntCollection iParent, uint iNewDtcValue, uint iOldDtcValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            this.mParent = iParent;
            this.mNewDtcValue = iNewDtcValue;
            this.mOldDtcValue = iOldDtcValue;
            // The comment uses only the constructor arguments, so it can be built before Execute
            // runs.
            this.InitializeComment();
        }
        /// <summary>
        /// Returns false and changes nothing when the old value is no longer in the collection.
        /// </summary>
        public override bool Execute()
        {
            // Only the first occurrence is replaced. With duplicates, Undo finds the first copy of
            // the new value, which may be a different slot.
            int index = this.mParent.IndexOf(this.mOldDtcValue);

            if (index < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[index] = this.mNewDtcValue;

            return true;
        }
        public override bool Undo()
        {
            int index = this.mParent.IndexOf(this.mNewDtcValue);

            if (index < 0) // this may happen since diag layer containers are checked for all elements they refer to but not for all other
            {
                return false;
            }
            this.mParent[index] = this.mOldDtcValue;

            return true;

        }
        public override void InitializeCommandName()
        {
            this.CommandName = @"Changing of DtcValue";
        }
        public override void InitializeComment()
        {
            this.Comment = this.mOldDtcValue + " -> " + this.mNewDtcValue;
        }
    }
}
