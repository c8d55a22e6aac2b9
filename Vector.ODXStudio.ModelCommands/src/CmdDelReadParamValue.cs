/*
 * Deletes a single VReadParamValue from its collection as an undoable command. Execute removes and
 * Undo re-adds the same object, which is held in a readonly field, and the Comment is fixed text.
 */
using Vector.ODXStudio.Patterns;
using VODXToolset = Vector.ODXToolset;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdDelReadParamValue : Command
    {
        /// <summary>
        /// The one value this command acts on. Unlike the list-based delete commands, there is no
        /// type filtering and no multi-item handling.
        /// </summary>
        readonly VODXToolset.ODX220Model.VReadParamValue mReadParamValue;
        readonly VODXToolset.ODX220Model.VReadParamValueCollection mReadParamValueCollection;

        public CmdDelReadParamValue(VODXToolset.ODX220Model.VReadParamValueCollection iReadParamValueCollection,
                                      VODXToolset.ODX220Model.VReadParamValue iReadParamValue,
                                      ModelCategory iImpacts)
            : base(iReadParamValueCollection, iImpacts)
        {
            mReadParamValueCollection = iReadParamValueCollection;
            mReadParamValue = iReadParamValue;
            InitializeComment();
        }

        #region Overriden methods
        public override bool Execute()
        {
            // Only the collection is checked for null; mReadParamValue is handed to Remove and Add
            // exactly as given.
            if (mReadParamValueCollection == null)
            {
                return false;
            }

            mReadParamValueCollection.Remove(mReadParamValue);

            return true;
        }

        public override bool Undo()
        {
            if (mReadParamValueCollection == null)
            {
                return false;
            }

            mReadParamValueCollection.Add(mReadParamValue);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = "Read Param Value";
        }
        #endregion
    }
}
