/*
 * Replaces a diag variable link in one of two places, chosen by the constructor used: the SNREF of
 * a not-inherited variable, or one entry of a diag variable proxy collection. At most one of the
 * two parent fields is set, and Execute and Undo branch on which one is non-null. In variable mode
 * the old link is read during Execute. In collection mode the caller supplies the old link, and
 * the entry is found by searching the collection for it.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// The command of setting DiagVariableLink in a DiagVariableProxyCollection
    /// </summary>
    public class CmdSetDiagVariableLink : Command
    {
        #region Nested Types

        #region Op_Data

        private VDiagVariableLink mOldDiagVariableLink;
        private readonly VDiagVariableLink mNewDiagVariableLink;

        #endregion

        #region Op_Code

        #region Op_Parent

        /// <summary>
        /// Set only by the collection constructor; when non-null it selects collection mode in
        /// Execute and Undo.
        /// </summary>
        private readonly VDiagVariableProxyCollection mDiagVariableProxyCollection;

        /// <summary>
        /// Set only by the variable constructor; it is used when no collection is set.
        /// </summary>
        private readonly VNotInheritedVariable mNotInheritedVariable;

        #endregion

        #endregion

        #endregion

        #region Inst_Mgt

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iNotInheritedVariable">notinherited var</param>
        /// <param name="iNewDiagVariableLink">new diag var link</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDiagVariableLink(VNotInheritedVariable iNotInheritedVariable, VDiagVariableLink iNewDiagVariableLink, ModelCategory iImpacts)
            : base(iNotInheritedVariable, iImpacts)
        {
            mNotInheritedVariable = iNotInheritedVariable;
            mDiagVariableProxyCollection = null;
            mNewDiagVariableLink = iNewDiagVariableLink;
            InitializeComment();
        }

        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="iDiagVariableProxyCollection">Parent of affected diag variable link</param>
        /// <param name="iNewDiagVariableLink">new DiagVariableLink, may be null</param>
        /// <param name="iOldDiagVariableLink">old DiagVariableLink, may be null</param>
        /// <param name="iImpacts">The ModelCategory of the command</param>
        public CmdSetDiagVariableLink(VDiagVariableProxyCollection iDiagVariableProxyCollection,
                                        VDiagVariableLink iNewDiagVariableLink, 
                                        VDiagVariableLink iOldDiagVariableLink,
                                        ModelCategory iImpacts)
            : base(iDiagVariableProxyCollection, iImpacts)
        {
            mNotInheritedVariable = null;
            mDiagVariableProxyCollection = iDiagVariableProxyCollection;
            mNewDiagVariableLink = iNewDiagVariableLink;
            // The caller supplies the old link because collection mode swaps an existing entry
            // rather than reading a single property.
            mOldDiagVariableLink = iOldDiagVariableLink;
            InitializeComment();
        }
        #endregion

        #region Inst_Op

        public override bool Execute()
        {
            if (mDiagVariableProxyCollection != null)
            {
                // Collection mode needs both links, the old one to find the slot and the new one
                // to put into it. If either is null, the command fails without changing anything.
                if (mOldDiagVariableLink == null) { return false; }
                if (mNewDiagVariableLink == null) { return false; }
                // Example: the collection holds [A, B] and old is B, so tIndex is 1 and slot 1
                // becomes the new link N, giving [A, N]. If old isn't in the collection, IndexOf
                // gives -1 and nothing changes.
                int tIndex = mDiagVariableProxyCollection.IndexOf(mOldDiagVariableLink);
                if (tIndex < 0)
                {
                    return false;
                }
                mDiagVariableProxyCollection[tIndex] = mNewDiagVariableLink;
                return true;
            }
            else if (mNotInheritedVariable != null)
            {
                // The old link is read from the variable at execute time, so Undo restores
                // whatever was set then, possibly null.
                mOldDiagVariableLink = mNotInheritedVariable.GetDiagVariableSnref();
                mNotInheritedVariable.SetDiagVariableSnref(mNewDiagVariableLink);
                return true;
            }
            // Reached when neither parent is set, for example after a null argument to either
            // constructor.
            return false;
        }

        public override bool Undo()
        {
            if (mDiagVariableProxyCollection != null)
            {
                if (mOldDiagVariableLink == null) { return false; }
                if (mNewDiagVariableLink == null) { return false; }
                // Undo locates the slot by the new link, the reverse of Execute. If that entry has
                // since been removed or replaced, the search fails and Undo returns false.
                int tIndex = mDiagVariableProxyCollection.IndexOf(mNewDiagVariableLink);
                if (tIndex < 0)
                {
                    return false;
                }
                mDiagVariableProxyCollection[tIndex] = mOldDiagVariableLink;
                return true;
            }
            else if (mNotInheritedVariable != null)
            {
                mNotInheritedVariable.SetDiagVariableSnref(mOldDiagVariableLink);
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Initialize the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of DiagVariable Link";
        }

        /// <summary>
        ///     Initialize the comment for the command.
        /// </summary>
        public override void InitializeComment()
        {
            Comment = string.Empty;
        }
        #endregion
    }
}
