/*
 * Adds a caller-supplied read param value to a read param value collection as a reversible model
 * edit, with Execute appending the stored instance and Undo removing it again.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewReadParamValue : Command
    {
        #region fields

        readonly VReadParamValue mReadParamValue;
        readonly VReadParamValueCollection mReadParamValueCollection;
        #endregion
        #region constructor
        /// <summary>
        /// The collection and impacted category go to the base constructor; InitializeComment runs
        /// here, so the comment text is fixed before the command executes.
        /// </summary>
        public CmdNewReadParamValue(VReadParamValueCollection iReadParamValueCollection, VReadParamValue iReadParamValue,
            ModelCategory iImpacts)
            : base(iReadParamValueCollection, iImpacts)
        {
            mReadParamValueCollection = iReadParamValueCollection;
            mReadParamValue = iReadParamValue;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // A null collection or value makes Execute return false without modifying anything.
            if (mReadParamValueCollection == null)
            return false;

            if (mReadParamValue == null)
            return false;

            mReadParamValueCollection.Add(mReadParamValue);
            return true;
        }

        public override bool Undo()
        {
            // Undo returns true whenever the collection exists.
            if (mReadParamValueCollection == null)
            return false;

            mReadParamValueCollection.Remove(mReadParamValue);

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
        #endregion

    }
}
