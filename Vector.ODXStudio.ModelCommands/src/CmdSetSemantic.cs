/*
 * An undoable command that replaces the semantic string of one model element. Execute picks a
 * branch by the element's runtime type among fourteen listed types, stores the current value in
 * mOldSemantic, writes the new one and then builds the "old->new" comment. Undo walks the same
 * type chain and writes mOldSemantic back, so it relies on Execute having run first on the same
 * instance. Elements of any other type, and a null element, make both methods return false without
 * touching the model.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets the semantic value to the parent element.
    /// </summary>
    public class CmdSetSemantic : Command {
        /// <summary>
        /// Set only by a matching branch in Execute from the element's getter. Undo writes it back
        /// and InitializeComment prints it; it stays null until Execute has matched a type.
        /// </summary>
        private string mOldSemantic;
        /// <summary>
        /// Passed unchanged to SetSemantic, with no check for null or empty.
        /// </summary>
        private readonly string mNewSemantic;
        /// <summary>
        /// Any VOdxElement is accepted here, but only the fourteen types tested in Execute and Undo
        /// can be changed.
        /// </summary>
        private readonly VOdxElement mParent;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iParent">The parent element, that can accept a semantic.</param>
        /// <param name="iNewSemantic">The new semantic value to be written to the element.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetSemantic(VOdxElement iParent,
                              string iNewSemantic,
                              ModelCategory iImpacts)
            : base(iParent, iImpacts) {
            // Kept as its own field so Execute and Undo can test its runtime type.
            mParent = iParent;
            mNewSemantic = iNewSemantic;
        }

        /// <summary>
        /// Executes this command: Sets the semantic value to the parent element.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            // The branches differ only in the cast, because GetSemantic and SetSemantic are called
            // on each concrete type. The first matching test wins, so a type deriving from a
            // later-listed type takes the earlier branch. A null mParent fails every is test and
            // reaches the final else.
            if (mParent is VDiagComm) {
                var nodes = (VDiagComm)mParent;
                // Read before the write so that Undo can restore exactly this value.
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VConfigItem) {
                var nodes = (VConfigItem)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VReadParamValue) {
                var nodes = (VReadParamValue)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VStateChart) {
                var nodes = (VStateChart)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VSubComponent) {
                var nodes = (VSubComponent)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VTableDiagCommConnector) {
                var nodes = (VTableDiagCommConnector)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VTableRow) {
                var nodes = (VTableRow)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VWriteParamValue) {
                var nodes = (VWriteParamValue)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VGatewayLogicalLink) {
                var nodes = (VGatewayLogicalLink)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VInputParam) {
                var nodes = (VInputParam)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VMultipleEcuJob) {
                var nodes = (VMultipleEcuJob)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VOutputParam) {
                var nodes = (VOutputParam)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VParam) {
                var nodes = (VParam)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else if (mParent is VTable) {
                var nodes = (VTable)mParent;
                mOldSemantic = nodes.GetSemantic();
                nodes.SetSemantic(mNewSemantic);
            }
            else {
                // Unsupported type: the element is unchanged, mOldSemantic keeps its previous
                // value and no comment is built.
                return false;
            }

            // Built after the write so the comment holds both the captured old value and the value
            // just set.
            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the old semantic value back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            // Must list the same types as Execute. A type handled only in Execute would make Undo
            // return false and leave the new value in place.
            if (mParent is VDiagComm) {
                var nodes = (VDiagComm)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VConfigItem) {
                var nodes = (VConfigItem)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VReadParamValue) {
                var nodes = (VReadParamValue)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VStateChart) {
                var nodes = (VStateChart)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VSubComponent) {
                var nodes = (VSubComponent)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VTableDiagCommConnector) {
                var nodes = (VTableDiagCommConnector)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VTableRow) {
                var nodes = (VTableRow)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VWriteParamValue) {
                var nodes = (VWriteParamValue)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VGatewayLogicalLink) {
                var nodes = (VGatewayLogicalLink)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VInputParam) {
                var nodes = (VInputParam)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VMultipleEcuJob) {
                var nodes = (VMultipleEcuJob)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VOutputParam) {
                var nodes = (VOutputParam)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VParam) {
                var nodes = (VParam)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else if (mParent is VTable) {
                var nodes = (VTable)mParent;
                nodes.SetSemantic(mOldSemantic);
            }
            else {
                // Returns false without writing anything to the element.
                return false;
            }

            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            // A fixed English text; it is not looked up from resources.
            CommandName = "Setting of Semantic";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            // String concatenation treats null as empty. For example, old "A" and new "B" give
            // "A->B", while an old null and a new "ECU" give "->ECU".
            Comment = mOldSemantic + "->" + mNewSemantic;
        }

    }
}
