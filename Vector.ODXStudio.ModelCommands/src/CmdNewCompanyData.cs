/*
 * Adds one company data entry to its collection as an undoable command, and exposes both through
 * read-only properties. Execute returns false when either the collection or the entry is null.
 * Undo removes the entry and checks only the collection.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdNewCompanyData

    public class CmdNewCompanyData : Command
    {
        private readonly VCompanyData mCompanyData;

        /// <summary>
        /// Read-only view of the entry this command adds, fixed at construction.
        /// </summary>
        public VCompanyData CompanyData
        {
            get { return mCompanyData; }
        }

        private readonly VCompanyDataCollection mCompanyDataCollection;

        public VCompanyDataCollection CompanyDataCollection
        {
            get { return mCompanyDataCollection; }
        }

        public CmdNewCompanyData(VCompanyDataCollection companyDataCollection, VCompanyData companyData, ModelCategory impacts)
            : base(companyDataCollection, impacts)
        {
            // Runs before the fields are assigned. That works only because the comment is a fixed
            // string, so this call must move below the assignments if it ever reads a field.
            InitializeComment();
            mCompanyDataCollection = companyDataCollection;
            mCompanyData = companyData;
        }

        #region Overrides of Command

        public override bool Execute()
        {
            if (mCompanyDataCollection == null)
            {
                return false;
            }

            if (mCompanyData == null)
            {
                return false;
            }

            mCompanyDataCollection.Add(mCompanyData);

            return true;
        }

        public override bool Undo()
        {
            if (mCompanyDataCollection == null)
            {
                return false;
            }

            // Returns true whenever a collection exists, without checking whether the entry was in
            // it.
            mCompanyDataCollection.Remove(mCompanyData);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Company Data";
        }

        #endregion
    }

    #endregion
}
