/*
 * Command that adds one write param value to a write param value collection and removes it on
 * undo. The constructor stores the collection and the value and sets the fixed comment. Execute
 * refuses, returning false, when either is null. Undo checks only the collection before removing
 * the stored value.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewWriteParamValue : Command
    {
        private readonly VWriteParamValue mWriteParamValue;
        private readonly VWriteParamValueCollection mWriteParamValueCollection;

        public CmdNewWriteParamValue(VWriteParamValueCollection iWriteParamValueCollection,
                                     VWriteParamValue iWriteParamValue, ModelCategory iImpacts)
            : base(iWriteParamValueCollection, iImpacts)
        {
            mWriteParamValueCollection = iWriteParamValueCollection;
            mWriteParamValue = iWriteParamValue;
            InitializeComment();
        }

        public override bool Execute()
        {
            // Both null checks come before Add, so a false result leaves the collection as it was.
            if (mWriteParamValueCollection == null)
            {
                return false;
            }

            if (mWriteParamValue == null)
            {
                return false;
            }

            // Undo removes by this same reference, so the value object must stay the one added
            // here.
            mWriteParamValueCollection.Add(mWriteParamValue);
            return true;
        }

        public override bool Undo()
        {
            if (mWriteParamValueCollection == null)
            {
                return false;
            }

            // No separate check on the value; the stored reference is passed to Remove.
            mWriteParamValueCollection.Remove(mWriteParamValue);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Write Param Value";
        }
    }
}
