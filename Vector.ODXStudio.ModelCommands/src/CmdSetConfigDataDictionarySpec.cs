/*
 * Sets or clears the config-data-dictionary spec of a VEcuConfig and restores the previous spec on
 * undo. After either change, the spec now in place is visited by an OpSetIds seeded with the ECU
 * config's id. That spec is the incoming one in Execute and the restored one in Undo. The comment
 * names the kind of change, based on which of old and new are null, along with the config's
 * long/short name.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of setting ConfigDataDictionarySpec
    /// </summary>
    public class CmdSetConfigDataDictionarySpec : Command
    {
        #region Nested Types

        #region Op_Data

        /// <summary>
        /// Assigned only when the ECU config reports having a spec; otherwise it keeps its earlier
        /// value, which is null on a first Execute.
        /// </summary>
        private VConfigDataDictionarySpec mOldConfigDataDictionarySpec;

        private readonly VConfigDataDictionarySpec mNewConfigDataDictionarySpec;

        #endregion
        #region Op_Code

        #region Op_Parent
        
        private readonly VEcuConfig mParent;

        #endregion
        #endregion
        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor.
        /// </summary>
        /// <param name="iParent">The ECU config.</param>
        /// <param name="iNewConfigDataDictionarySpec">The new ConfigDataDictionarySpec.</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetConfigDataDictionarySpec(VEcuConfig iParent, VConfigDataDictionarySpec iNewConfigDataDictionarySpec, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewConfigDataDictionarySpec = iNewConfigDataDictionarySpec;
        }

        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The old spec is read only when one is present.
            if (mParent.HasConfigDataDictionarySpec())
            {
                mOldConfigDataDictionarySpec = mParent.GetConfigDataDictionarySpec();
            }

            mParent.SetConfigDataDictionarySpec(mNewConfigDataDictionarySpec);

            if (mNewConfigDataDictionarySpec != null)
            {
                // The visitor is built with null, the ECU config's id and false, and is walked
                // over the new spec through Accept. A null new spec means removal, so there is
                // nothing to visit.
                OpSetIds visitor = new OpSetIds(null, mParent.GetId(), false);
                mNewConfigDataDictionarySpec.Accept(visitor);
            }

            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            // When no spec existed before, this restores null and the id visit below is skipped.
            mParent.SetConfigDataDictionarySpec(mOldConfigDataDictionarySpec);
            
            if (mOldConfigDataDictionarySpec != null)
            {
                OpSetIds visitor = new OpSetIds(null, mParent.GetId(), false);
                mOldConfigDataDictionarySpec.Accept(visitor);
            }
            return true;
        }

        public override void InitializeCommandName()
        {
            // The name stays a plain "Set"; the kind of change goes into the comment instead.
            CommandName = "Set";
        }

        public override void InitializeComment()
        {
            // Example: a config without a spec that receives one yields "New ECU Config's '<name>'
            // Config Data Dictionary Spec"; the two spaces come from the trailing and leading
            // spaces of the two appended pieces.
            if (mOldConfigDataDictionarySpec == null)
            {
                Comment = "New ";
            }
            else if (mNewConfigDataDictionarySpec == null)
            {
                Comment = "Delete ";
            }
            else
            {
                Comment = "Change ";
            }
            Comment += "ECU Config's '" + ModelHelpers.GetLongShortName(mParent) + "' ";
            Comment += " Config Data Dictionary Spec";
        }

        #endregion
    }
}
