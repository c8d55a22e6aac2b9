/*
 * Deletes a single write param value from its collection in a way that can be undone. Execute
 * removes the stored element and Undo adds it back. Each returns false only when the collection is
 * null; the element itself is passed through unchecked.
 */
using System.Collections.Generic;

using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelWriteParamValue : Command
    {
        /// <summary>
        /// Only this one element is handled, unlike the list-based delete commands.
        /// </summary>
        private readonly VWriteParamValue mWriteParamValue;

        private readonly VWriteParamValueCollection mWriteParamValueCollection;

        #region ctor
        public CmdDelWriteParamValue(VWriteParamValueCollection iWriteParamValueCollection, VWriteParamValue iWriteParamValue, ModelCategory iImpacts)
            : base(iWriteParamValueCollection, iImpacts)
        {
            mWriteParamValueCollection = iWriteParamValueCollection;
            mWriteParamValue = iWriteParamValue;
            InitializeComment();
        }
        #endregion

        #region Execute
        public override bool Execute()
        {
            if (mWriteParamValueCollection == null) return false;

            // The result of Remove is ignored, so Execute returns true whether or not the element
            // was present.
            mWriteParamValueCollection.Remove(mWriteParamValue);
            return true;
        }
        #endregion

        #region Undo
        public override bool Undo()
        {
            if (mWriteParamValueCollection == null) return false;

            mWriteParamValueCollection.Add(mWriteParamValue);
            return true;
        }


        #endregion

        #region internals
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Write Param Value";
        }

        #endregion internals
    }
}
