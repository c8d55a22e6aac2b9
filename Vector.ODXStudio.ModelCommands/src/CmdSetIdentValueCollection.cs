using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command to set a completely new VIdentValueCollection in a VExpectedIdent instance.
    /// </summary>
    public class CmdSetIdentValueCollection : Command
    {
        #region fields
        VIdentValueCollection mOldIdentValueCollection;
        readonly VIdentValueCollection mNewIdentValueCollection;
        readonly VExpectedIdent mParent;
        #endregion

        /// <summary>
        /// Creates an instance of CmdSetIdentValueCollection.
        /// </summary>
        /// <param name="iParent">VExpectedIdent instance affected by the change.</param>
        /// <param name="iNewIdentValueCollection">Collection that should be in the element after execution of the command.</param>
        /// <param name="iImpacts">The affected category of the model (e.g. Content or Presentation).</param>
        public CmdSetIdentValueCollection(VExpectedIdent iParent, VIdentValueCollection  iNewIdentValueCollection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewIdentValueCollection = iNewIdentValueCollection;
        }
        #region Command

        public override bool Execute()
        {
            // A clone of the current values, owned by mParent, is kept so Undo can rebuild the
            // previous contents.
            mOldIdentValueCollection = mParent.IdentValueCollection().Clone(mParent);
            
            CopyIdentValues2ReadDiagCommConnector(mNewIdentValueCollection);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
			CopyIdentValues2ReadDiagCommConnector(mOldIdentValueCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Ident Values' in dialog window";
        }
        public override void InitializeComment()
        {
            Comment = "";
        }
        #endregion
        #region Private methods

        /// <summary>
        /// Empties the parent's collection one item at a time from the front, then adds every
        /// source entry in order. A null source leaves it empty. The parent's collection instance
        /// is reused rather than replaced.
        /// </summary>
        private void CopyIdentValues2ReadDiagCommConnector(VIdentValueCollection sourceIdentValueCollection)
        {
            while (mParent.IdentValueCollection().Count() > 0)
            {
                mParent.IdentValueCollection().RemoveAt(0);
            }

            if (sourceIdentValueCollection != null)
            {
                foreach (VIdentValue voSourceIdentValue in sourceIdentValueCollection)
                {
                    mParent.IdentValueCollection().Add(voSourceIdentValue);
                }
            }
        } 
        #endregion
    }
}
