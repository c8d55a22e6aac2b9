using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets a complete VSdgCollection as new content of a parent element.
    /// </summary>
    public class CmdSetSdgCollection : Command {
        /// <summary>
        /// Filled by Execute with a clone of the parent's collection, taken before any change. Undo
        /// copies its items back into the parent.
        /// </summary>
        private VSdgCollection mOldSdgCollection;
        /// <summary>
        /// The SdgCollection, which shall become the new SdgCollection of the parent element.
        /// </summary>
        private readonly VSdgCollection mNewSdgCollection;

        /// <summary>
        /// The live collection owned by the parent, found in Execute. Execute and Undo both clear
        /// and refill this same object instead of replacing it on the parent.
        /// </summary>
        private VSdgCollection mParentSdgCollection;
        private readonly VOdxElement mParent;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iParent">The VOdxElement which is the parent element of the SdgCollection.</param>
        /// <param name="iNewSdgCollection">The new SdgCollection for the parent element.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSdgCollection(VOdxElement iParent,
                                   VSdgCollection iNewSdgCollection,
                                   ModelCategory iImpacts)
            : base(iParent, iImpacts) {
            mParent = iParent;
            mNewSdgCollection = iNewSdgCollection;
        }

        /// <summary>
        /// Executes this command: Sets the new VSdgCollection as new content of the parent element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            // Reset first, so that when the parent is unsupported or has no collection, nothing
            // from an earlier run stays for Undo or the copy to write into.
            mParentSdgCollection = null;
            // Each supported type has its own SdgCollection() accessor, so the parent is matched
            // type by type. The first matching branch wins, so a type that derives from one listed
            // earlier would never reach its own branch.
            if (mParent is VCompanyDocInfo) {
                var nodes = (VCompanyDocInfo)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VCompanySpecificInfo) {
                var nodes = (VCompanySpecificInfo)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VConfigData) {
                var nodes = (VConfigData)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VConfigItem) {
                var nodes = (VConfigItem)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VConfigRecord) {
                var nodes = (VConfigRecord)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDataRecord) {
                var nodes = (VDataRecord)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDiagDataDictionarySpec) {
                var nodes = (VDiagDataDictionarySpec)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDiagLayer) {
                var nodes = (VDiagLayer)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDiagVariable) {
                var nodes = (VDiagVariable)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDopBase) {
                var nodes = (VDopBase)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VEcuMem) {
                var nodes = (VEcuMem)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VEcuMemConnector) {
                var nodes = (VEcuMemConnector)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VItemValue) {
                var nodes = (VItemValue)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VOdxCategory) {
                var nodes = (VOdxCategory)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VParam) {
                var nodes = (VParam)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VRequest) {
                var nodes = (VRequest)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VResponse) {
                var nodes = (VResponse)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VTable) {
                var nodes = (VTable)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VTableRow) {
                var nodes = (VTableRow)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VUnitSpec) {
                var nodes = (VUnitSpec)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDatablock) {
                var nodes = (VDatablock)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDiagComm) {
                var nodes = (VDiagComm)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VDtc) {
                var nodes = (VDtc)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VMultipleEcuJob) {
                var nodes = (VMultipleEcuJob)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VSession) {
                var nodes = (VSession)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else if (mParent is VSessionDesc) {
                var nodes = (VSessionDesc)mParent;
                mParentSdgCollection = nodes.SdgCollection();
            }
            else {
                // Parent types not listed carry no special data here. The command reports failure
                // and changes nothing.
                return false;
            }

            // A supported parent may still return no collection. In that case there is nothing to
            // back up or fill.
            if (mParentSdgCollection == null) {
                return false;
            }

            //Create a backup of the old VSdgCollection element
            mOldSdgCollection = mParentSdgCollection.Clone(mParent);

            //Put the content of the new VSdgCollection into the parent
            CopySdgs2Parent(mNewSdgCollection);

            // This command always leaves its comment empty. The call stays here for the same order
            // as the other commands: change first, then comment.
            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old VSdgCollection back as content of the parent element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            //Put complete content of the backup VSdgCollection into the parent.
            //This shall erase all new attributes and recover any changed values
            CopySdgs2Parent(mOldSdgCollection);

            // Undo always reports success. If Execute never found a parent collection, the copy
            // returns at once and nothing changes.
            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Changing the 'Special Data' in dialog window";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            Comment = "";
        }

        /// <summary>
        /// Copies all items of a given VSdgCollection to the parent element mParentSdgCollection.
        /// Can also handle iSourceSdgCollection==null (creates the effect of clearing all sdgs in mParentSdgCollection).
        /// </summary>
        /// <param name="iSourceSdgCollection">An (maybe empty or even null) source VSdgCollection.</param>
        private void CopySdgs2Parent(VSdgCollection iSourceSdgCollection) {
            // Protects against a call before Execute has found a collection, such as an Undo after
            // a failed Execute.
            if (mParentSdgCollection == null) {
                return;
            }

            // Cleared before adding so the result holds exactly the source items, not a merge. A
            // null source therefore leaves the collection empty.
            mParentSdgCollection.Clear();

            if (iSourceSdgCollection == null) {
                return;
            }

            //Put complete content of the source VSdgCollection into the parent
            foreach (VSdg xSdg in iSourceSdgCollection) {
                // Items are added in the order the source gives them.
                mParentSdgCollection.Add(xSdg);
            }
        }

    }
}
