/*
 * Undoable command that sets the company specific info of a VCompanyData. Execute remembers the
 * previous info, or null when none existed, before setting the new one. Undo sets that remembered
 * value back.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Setting the company specific info 
    /// </summary>
    public class CmdSetCompanySpecificInfo : Command
    {
        #region fields

        /// <summary>
        /// Null either before Execute or when the company data had no specific info; Undo passes it
        /// back to SetCompanySpecificInfo as it is.
        /// </summary>
        private VCompanySpecificInfo mOldCompanySpecificInfo;
        private readonly VCompanySpecificInfo mNewCompanySpecificInfo;
        private readonly VCompanyData mCompanyData;
        #endregion

        public CmdSetCompanySpecificInfo(VCompanyData iCompanyData, VCompanySpecificInfo iNewCompanySpecificInfo, ModelCategory impacts)
            : base(iCompanyData, impacts)
        {
            mCompanyData = iCompanyData;
            mNewCompanySpecificInfo = iNewCompanySpecificInfo;
            InitializeComment();
        }

        #region Command members

        public override bool Execute()
        {
            if (mCompanyData == null)
            {
                return false;
            }

            // A null replacement is refused, so this command cannot be used to remove the info.
            if (mNewCompanySpecificInfo == null)
            {
                return false;
            }

            // Cleared first so that a repeated Execute does not keep an older value when
            // HasCompanySpecificInfo is false.
            mOldCompanySpecificInfo = null;
            if (mCompanyData.HasCompanySpecificInfo())
            {
                mOldCompanySpecificInfo = mCompanyData.GetCompanySpecificInfo();
            }
            mCompanyData.SetCompanySpecificInfo(mNewCompanySpecificInfo);

            return true;
        }


        public override bool Undo()
        {
            if (mCompanyData == null)
            {
                return false;
            }

            mCompanyData.SetCompanySpecificInfo(mOldCompanySpecificInfo);

            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Set";
        }


        public override void InitializeComment()
        {
            Comment = "Company Specific Information";
        }
        #endregion
    }
}
