/*
 * Undoable command that replaces the whole company data collection of a VOdxCategory. Execute
 * first keeps the collection returned by Clone of the current one, then empties the live
 * collection and fills it from the new source. Undo refills it from the kept copy.
 */
using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Change an complete company data collection 
    /// </summary>
    public class CmdSetCompanyDataCollection : Command
    {
        /// <summary>
        /// Filled by Execute, so Undo depends on Execute having run first.
        /// </summary>
        private VCompanyDataCollection mOldCompanyDataCollection;
        private readonly VCompanyDataCollection mNewCompanyDataCollection;
        private readonly VOdxCategory mParent;

        public CmdSetCompanyDataCollection(VOdxCategory iParent, VCompanyDataCollection iNewCompanyDataCollection, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCompanyDataCollection = iNewCompanyDataCollection;
        }

        public override bool Execute()
        {
            // Must be taken before CopyCompanyData2OdxCategory empties the live collection,
            // otherwise there is nothing left to restore.
            mOldCompanyDataCollection = mParent.CompanyDataCollection().Clone(mParent);
            CopyCompanyData2OdxCategory(mNewCompanyDataCollection);
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            CopyCompanyData2OdxCategory(mOldCompanyDataCollection);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Changing the \'Company Data\' in dialog window";
        }

        public override void InitializeComment()
        {
            Comment = "";
        }

        /// <summary>
        /// Copy the inner structures into the parent
        /// </summary>
        /// <param name="sourceCompanyDataCollection">the source</param>
        private void CopyCompanyData2OdxCategory(VCompanyDataCollection sourceCompanyDataCollection)
        {
            // Removes the first entry until none remain; for example, 3 existing entries take
            // three RemoveAt(0) calls.
            while (mParent.CompanyDataCollection().Count() > 0)
            {
                mParent.CompanyDataCollection().RemoveAt(0);
            }

            // A null source leaves the collection empty.
            if (sourceCompanyDataCollection != null)
            {
                foreach (VCompanyData companyDataInCol in sourceCompanyDataCollection)
                {
                    // Entries are added in the source's iteration order.
                    mParent.CompanyDataCollection().Add(companyDataInCol);
                }
            }
        }
    }
}
