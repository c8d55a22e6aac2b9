using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
 
    /// <summary>
    /// This commandSeparator is created for compatible with comand seperator mechanism, for exceute and undo only commands without new and delete
    /// </summary>
    public class CmdSeparatorGeneral : CommandSeparator
    {
        #region Consturctor
        /// <summary>
        /// the constructor will call Base constructor which will initialize commands list and set the commands list into base class for follow operation!
        /// </summary>
        /// <param name="odxElement">the odx element connected with this command separator</param>
        /// <param name="separatorType">The separator type (start or end) </param>
        /// <param name="windowHandle">the connected window handle </param>
        public CmdSeparatorGeneral(VOdxElement odxElement, CommandSeparatorType separatorType, int windowHandle = -1)
            : base(odxElement, separatorType, windowHandle)
        {
            // A separator that only executes and undoes needs an empty command list, so that the
            // base class has a list to work with.
            Commands = new List<Command>();
        }
        #endregion
        #region Public Methods / Functions
        /// <summary>
        /// Execute the commands one after another after creating the separator via MassSort, it is different from Add() !
        /// </summary>
        /// <returns>true if all commands in the list are executed successful</returns>
        public override bool Execute()
        {
            // The result of the base execution is ignored; this separator always reports success.
            base.Execute();
            return true;
        }
        #endregion
        #region Dummy methods
        /// <summary>
        ///  Override function....there is no command name...
        /// </summary>
        public override void InitializeCommandName()
        {
        }
        /// <summary>
        /// Override function.... there is no Comment for this command separator
        /// </summary>
        public override void InitializeComment()
        {
        }
        #endregion
    }
    /// <summary>
    ///The object to command to change the attribute.
    /// </summary>	
    public class CmdSetChange : Command
    {
        #region RegionDefinition

        #region Public_Field

        /// <summary>
        /// The old change
        /// </summary>
        private string mOldChange;
        #endregion

        #region Private_Field

        /// <summary>
        /// The new change
        /// </summary>
        private readonly string mNewChange;

        /// <summary>
        /// Instance of the parent.
        /// </summary>
        private readonly VModification mParent;

        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of changing the attribute text.
        /// </summary>
        /// <param name="iParent">The parent which contains the attribute.</param>
        /// <param name="iNewChange">New change.</param>
        /// <param name="iImpacts">Model category.</param>
        public CmdSetChange(VModification iParent, string iNewChange, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewChange = iNewChange;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        /// To execute the command for changing the attribute text.
        /// </summary>
        /// <returns>Return the excution status.</returns>
        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // The old value is read at execute time, not at construction, so Undo restores
            // whatever was current right before the change.
            mOldChange = mParent.GetChange();
            mParent.SetChange(mNewChange);

            // The comment is built after execution because it needs the old value captured above;
            // before Execute it would show an empty old side.
            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo command for changing the attribute text.
        /// </summary>
        /// <returns>Return the excution status.</returns>
        public override bool Undo()
        {
            // Undo does not check the parent for null, so it relies on Execute having succeeded
            // first.
            mParent.SetChange(mOldChange);
            return true;
        }
        /// <summary>
        /// Initialize method.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of Change";
            CommandName = lstrName;
        }

        /// <summary>
        /// Initialize method.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            // Null values concatenate as empty text, for example old null and new "A" gives "->A".
            Comment = mOldChange + SEPARATOR + mNewChange;
        }
        #endregion
    }

    /// <summary>
    ///The class is to provide the addition of department attribute.
    /// </summary>		
    public class CmdSetDepartment : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The old department.
        /// </summary>
        private string mOldDepartment;

        /// <summary>
        /// The new department.
        /// </summary>
        private string mNewDepartment;

        /// <summary>
        /// The teammember the new department will be set to. 
        /// </summary>
        private VTeamMember mTeamMember;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetDepartment
        /// </summary>
        /// <param name="teammember">The teammember the new department will be set to.</param>
        /// <param name="newdepartment">The new department which will be set to the teammember.</param>
        /// <param name="impacts">The model impact of this modification.</param>
        public CmdSetDepartment(VTeamMember teammember, string newdepartment, ModelCategory impacts)
            : base(teammember, impacts)
        {
            mTeamMember = teammember;
            mNewDepartment = newdepartment;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///Return the new department string.
        /// </summary>
        public string NewDepartment
        {
            get
            {
                return mNewDepartment;
            }

            set
            {
                mNewDepartment = value;
            }
        }

        /// <summary>
        ///Return the teammember.
        /// </summary>
        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        /// <summary>
        /// To execute the command to set the department to teammember
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // The current department is saved before it is overwritten; Undo writes this saved
            // value back.
            mOldDepartment = TeamMember.GetDepartment();
            TeamMember.SetDepartment(NewDepartment);

            // The comment needs the old department, so it can only be built after the old value is
            // read.
            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the department of the teammember.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            // Undo assumes Execute ran; before that the saved department is null, and null is what
            // would be written.
            TeamMember.SetDepartment(mOldDepartment);
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of Department";
            CommandName = lstrName;
        }


        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            // The result reads as old->new, for example "Sales->Test".
            Comment = mOldDepartment + SEPARATOR + mNewDepartment;
        }

        #endregion
    }
    /// <summary>
    ///The class is to provide the addition of zip attribute.
    /// </summary>		
    public class CmdSetZip : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The old zip.
        /// </summary>
        private string mOldZip;

        /// <summary>
        /// The new zip.
        /// </summary>
        private string mNewZip;

        /// <summary>
        /// The teammember the new zip will be set to. 
        /// </summary>
        private VTeamMember mTeamMember;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetZip
        /// </summary>
        /// <param name="teammember">The teammember the new zip will be set to.</param>
        /// <param name="newZip">The new zip which will be set to the teammember.</param>
        /// <param name="impacts">The model impact of this modification.</param>
        public CmdSetZip(VTeamMember teammember, string newZip, ModelCategory impacts)
            : base(teammember, impacts)
        {
            mTeamMember = teammember;
            mNewZip = newZip;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///Return the new zip string.
        /// </summary>
        public string NewZip
        {
            get
            {
                return mNewZip;
            }

            set
            {
                mNewZip = value;
            }
        }

        /// <summary>
        ///Return the teammember.
        /// </summary>
        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        /// <summary>
        /// To execute the command to set the zip to teammember
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // The zip is captured immediately before it is overwritten, so Undo returns exactly
            // this earlier value.
            mOldZip = TeamMember.GetZip();
            TeamMember.SetZip(NewZip);

            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the zip of the teammember.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            // If Undo runs without a prior Execute, it writes the unset old zip, which is null.
            TeamMember.SetZip(mOldZip);
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of Zip";
            CommandName = lstrName;
        }


        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            Comment = mOldZip + SEPARATOR + mNewZip;
        }

        #endregion
    }
    /// <summary>
    ///The class is to provide the addition of city attribute.
    /// </summary>		
    public class CmdSetCity : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The old city.
        /// </summary>
        private string mOldCity;

        /// <summary>
        /// The new city.
        /// </summary>
        private string mNewCity;

        /// <summary>
        /// The teammember the new city will be set to. 
        /// </summary>
        private VTeamMember mTeamMember;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetCity
        /// </summary>
        /// <param name="teammember">The teammember the new city will be set to.</param>
        /// <param name="newCity">The new city which will be set to the teammember.</param>
        /// <param name="impacts">The model impact of this modification.</param>
        public CmdSetCity(VTeamMember teammember, string newCity, ModelCategory impacts)
            : base(teammember, impacts)
        {
            mTeamMember = teammember;
            mNewCity = newCity;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///Return the new city string.
        /// </summary>
        public string NewCity
        {
            get
            {
                return mNewCity;
            }

            set
            {
                mNewCity = value;
            }
        }

        /// <summary>
        ///Return the teammember.
        /// </summary>
        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        /// <summary>
        /// To execute the command to set the city to teammember
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // The previous city is stored at execute time so that repeated redo and undo cycles
            // always restore the latest earlier value.
            mOldCity = TeamMember.GetCity();
            TeamMember.SetCity(NewCity);

            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the city of the teammember.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            // Undo relies on Execute having stored the old city first.
            TeamMember.SetCity(mOldCity);
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of City";
            CommandName = lstrName;
        }


        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            Comment = mOldCity + SEPARATOR + mNewCity;
        }

        #endregion
    }
    /// <summary>
    ///The class is to provide the addition of phone attribute.
    /// </summary>		
    public class CmdSetPhone : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The old phone.
        /// </summary>
        private string mOldPhone;

        /// <summary>
        /// The new phone.
        /// </summary>
        private string mNewPhone;

        /// <summary>
        /// The teammember the new phone will be set to. 
        /// </summary>
        private VTeamMember mTeamMember;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetPhone
        /// </summary>
        /// <param name="teammember">The teammember the new phone will be set to.</param>
        /// <param name="newPhone">The new phone which will be set to the teammember.</param>
        /// <param name="impacts">The model impact of this modification.</param>
        public CmdSetPhone(VTeamMember teammember, string newPhone, ModelCategory impacts)
            : base(teammember, impacts)
        {
            mTeamMember = teammember;
            mNewPhone = newPhone;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///Return the new phone string.
        /// </summary>
        public string NewPhone
        {
            get
            {
                return mNewPhone;
            }

            set
            {
                mNewPhone = value;
            }
        }

        /// <summary>
        ///Return the teammember.
        /// </summary>
        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        /// <summary>
        /// To execute the command to set the phone to teammember
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // The previous phone is saved first; reading it after SetPhone would capture the new
            // value instead.
            mOldPhone = TeamMember.GetPhone();
            TeamMember.SetPhone(NewPhone);

            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the phone of the teammember.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            // Undo writes back the value that was captured during the last Execute.
            TeamMember.SetPhone(mOldPhone);
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of Phone";
            CommandName = lstrName;
        }


        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            Comment = mOldPhone + SEPARATOR + mNewPhone;
        }

        #endregion
    }
    /// <summary>
    ///The class is to provide the addition of fax attribute.
    /// </summary>		
    public class CmdSetFax : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The old fax.
        /// </summary>
        private string mOldFax;

        /// <summary>
        /// The new fax.
        /// </summary>
        private string mNewFax;

        /// <summary>
        /// The teammember the new fax will be set to. 
        /// </summary>
        private VTeamMember mTeamMember;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetFax
        /// </summary>
        /// <param name="teammember">The teammember the new fax will be set to.</param>
        /// <param name="newFax">The new fax which will be set to the teammember.</param>
        /// <param name="impacts">The model impact of this modification.</param>
        public CmdSetFax(VTeamMember teammember, string newFax, ModelCategory impacts)
            : base(teammember, impacts)
        {
            mTeamMember = teammember;
            mNewFax = newFax;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///Return the new fax string.
        /// </summary>
        public string NewFax
        {
            get
            {
                return mNewFax;
            }

            set
            {
                mNewFax = value;
            }
        }

        /// <summary>
        ///Return the teammember.
        /// </summary>
        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        /// <summary>
        /// To execute the command to set the fax to teammember
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // The previous fax is saved before the overwrite, so that Undo can restore it.
            mOldFax = TeamMember.GetFax();
            TeamMember.SetFax(NewFax);

            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the fax of the teammember.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            // Undo restores the fax captured in the last Execute; it stays null if Execute never
            // ran.
            TeamMember.SetFax(mOldFax);
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of Fax";
            CommandName = lstrName;
        }


        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            Comment = mOldFax + SEPARATOR + mNewFax;
        }

        #endregion
    }
    /// <summary>
    ///The class is to provide the addition of email attribute.
    /// </summary>		
    public class CmdSetEmail : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The old email.
        /// </summary>
        private string mOldEmail;

        /// <summary>
        /// The new email.
        /// </summary>
        private string mNewEmail;

        /// <summary>
        /// The teammember the new email will be set to. 
        /// </summary>
        private VTeamMember mTeamMember;
        #endregion

        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetEmail
        /// </summary>
        /// <param name="teammember">The teammember the new email will be set to.</param>
        /// <param name="newEmail">The new email which will be set to the teammember.</param>
        /// <param name="impacts">The model impact of this modification.</param>
        public CmdSetEmail(VTeamMember teammember, string newEmail, ModelCategory impacts)
            : base(teammember, impacts)
        {
            mTeamMember = teammember;
            mNewEmail = newEmail;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///Return the new email string.
        /// </summary>
        public string NewEmail
        {
            get
            {
                return mNewEmail;
            }

            set
            {
                mNewEmail = value;
            }
        }

        /// <summary>
        ///Return the teammember.
        /// </summary>
        public VTeamMember TeamMember
        {
            get
            {
                return mTeamMember;
            }
        }

        /// <summary>
        /// To execute the command to set the email to teammember
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            // The previous email is read before the new one is set; this order is what makes Undo
            // correct.
            mOldEmail = TeamMember.GetEmail();
            TeamMember.SetEmail(NewEmail);

            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the email of the teammember.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            // Undo depends on the email captured during Execute.
            TeamMember.SetEmail(mOldEmail);
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Setting of Email";
            CommandName = lstrName;
        }


        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            Comment = mOldEmail + SEPARATOR + mNewEmail;
        }

        #endregion
    }

    /// <summary>
    ///The class is to provide the setting of the dop base link.
    /// </summary>		
    public class CmdSetDopBaseLink : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        ///Old DOP base link.
        /// </summary>
        private VDopBaseLink mOldDopBaseLink;

        /// <summary>
        ///New DOP base link.
        /// </summary>
        private readonly VDopBaseLink mNewDopBaseLink;



        /// <summary>
        /// Instance of the parent.
        /// </summary>
        private readonly VOdxElement mOdxElement;
        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of CmdSetDopBaseLink
        /// </summary>
        /// <param name="iOdxElement">Value element which the base DOP will be set on</param>
        /// <param name="iNewDopBaseLink">The new DOP base link.</param>
        /// <param name="iImpacts">The model impact.</param>
        public CmdSetDopBaseLink(VOdxElement iOdxElement, VDopBaseLink iNewDopBaseLink, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewDopBaseLink = iNewDopBaseLink;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        ///The function to execute the modification.
        /// </summary>
        /// <returns>Return the excution status.</returns>
        public override bool Execute()
        {
            // Only these four element types carry a DOP base reference; the order of the checks
            // matters only if one type derives from another.
            var lValue = mOdxElement as VValue;
            if (lValue != null)
            {
                mOldDopBaseLink = lValue.GetDopBaseLink();
                lValue.SetDopBaseLink(mNewDopBaseLink);
            }
            else
            {
                var lInputParam = mOdxElement as VInputParam;
                if (lInputParam != null)
                {
                    mOldDopBaseLink = lInputParam.GetDopBaseRef();
                    lInputParam.SetDopBaseRef(mNewDopBaseLink);
                }
                else
                {
                    var lOutputParam = mOdxElement as VOutputParam;
                    if (lOutputParam != null)
                    {
                        mOldDopBaseLink = lOutputParam.GetDopBaseRef();
                        lOutputParam.SetDopBaseRef(mNewDopBaseLink);
                    }
                    else
                    {
                        var param = mOdxElement as VNegOutputParam;
                        if (param != null)
                        {
                            mOldDopBaseLink = param.GetDopBaseRef();
                            param.SetDopBaseRef(mNewDopBaseLink);
                        }
                        else
                        {
                            // For any other element type nothing is changed, and the comment is
                            // not rebuilt.
                            return false;
                        }
                    }
                }
            }
            InitializeComment();
            return true;
        }

        /// <summary>
        ///The function to execute the undo-modification.
        /// </summary>
        /// <returns>Return the excution status.</returns>
        public override bool Undo()
        {
            // Undo must resolve the element type the same way Execute does, so that the old link
            // goes back through the matching setter.
            var lValue = mOdxElement as VValue;
            if (lValue != null)
            {
                lValue.SetDopBaseLink(mOldDopBaseLink);
            }
            else
            {
                var lInputParam = mOdxElement as VInputParam;
                if (lInputParam != null)
                {
                    lInputParam.SetDopBaseRef(mOldDopBaseLink);
                }
                else
                {
                    var lOutputParam = mOdxElement as VOutputParam;
                    if (lOutputParam != null)
                    {
                        lOutputParam.SetDopBaseRef(mOldDopBaseLink);
                    }
                    else
                    {
                        var lParam = mOdxElement as VNegOutputParam;
                        if (lParam != null)
                        {
                            lParam.SetDopBaseRef(mOldDopBaseLink);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Initialize method.
        /// </summary>
        public override void InitializeCommandName()
        {
             CommandName = "Setting of Dop Base Ref";
        }

        /// <summary>
        /// Initialize method.
        /// </summary>
        public override void InitializeComment()
        {
            // No old->new text is shown for link changes; the comment is always empty.
            Comment = string.Empty;
        }
        #endregion
    }
    /// <summary>
    ///The class is to provide the setting of a coded value.
    /// </summary>		
    public class CmdSetCodedValue : Command
    {
        #region RegionDefinition

        #region Public_Field

        /// <summary>
        /// The old coded value.
        /// </summary>
        private string mOldCodedValue;
        #endregion

        #region Private_Field

        /// <summary>
        /// The new coded value.
        /// </summary>
        private readonly string mNewCodedValue;

        /// <summary>
        /// Instance of the parent.
        /// </summary>
        private readonly VOdxElement mParent;
        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of changing the attribute.
        /// </summary>
        /// <param name="iParent">The parent which contains the attribute.</param>
        /// <param name="iNewCodedValue">New coded value.</param>
        /// <param name="iOldCodedValue">Old coded value.</param>
        /// <param name="iImpacts">Model category.</param>
        public CmdSetCodedValue(VOdxElement iParent, string iNewCodedValue, string iOldCodedValue, ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewCodedValue = iNewCodedValue;
            // The given old value is used only for a string collection, where it locates the entry
            // to replace; for a coded constant, Execute overwrites it with the value currently
            // stored.
            mOldCodedValue = iOldCodedValue;
        }
        #endregion

        #region Methods_Public

        /// <summary>
        /// To execute the command to replace the string of string grouping element.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            if (mParent is VCodedConst)
            {
                // For a coded constant, the stored value replaces the old value passed in by the
                // caller, so Undo restores what was really there.
                mOldCodedValue = ((VCodedConst)mParent).GetCodedValue();
                ((VCodedConst)mParent).SetCodedValue(mNewCodedValue);
            }
            else if (mParent is VStringCollection)
            {
                // Both values are needed for a collection: the old one to find the entry and the
                // new one to write in its place.
                if (mOldCodedValue == null)
                {
                    return false;
                }

                if (mNewCodedValue == null)
                {
                    return false;
                }

                // IndexOf finds the first match, so with duplicate strings only the first
                // occurrence is replaced.
                int lIndex = ((VStringCollection)mParent).IndexOf(mOldCodedValue);
                // If the old string is no longer in the collection, the command fails without
                // changing anything.
                if (lIndex < 0)
                {
                    return false;
                }

                ((VStringCollection)mParent)[lIndex] = mNewCodedValue;
            }
            else
            {
                return false;
            }

            InitializeComment();
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the string of string grouping element.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mParent is VCodedConst)
            {
                ((VCodedConst)mParent).SetCodedValue(mOldCodedValue);
            }
            else if (mParent is VStringCollection)
            {
                if (mOldCodedValue == null)
                {
                    return false;
                }

                if (mNewCodedValue == null)
                {
                    return false;
                }

                // Undo searches for the new value, so if an equal string sits earlier in the
                // collection, that earlier entry is reverted instead.
                int lIndex = ((VStringCollection)mParent).IndexOf(mNewCodedValue);
                if (lIndex < 0)
                {
                    return false;
                }

                ((VStringCollection)mParent)[lIndex] = mOldCodedValue;
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Initialize method.
        /// </summary>
        public override void InitializeCommandName()
        {
            // The command is named "Setting" for a coded constant and "Changing" for an entry in a
            // string collection.
            CommandName = mParent is VCodedConst ? "Setting of Coded Value" : "Changing of Coded Value";
        }

        /// <summary>
        /// Initialize method.
        /// </summary>
        public override void InitializeComment()
        {
            const string SEPARATOR = "->";
            Comment = mOldCodedValue + SEPARATOR + mNewCodedValue;
        }

        #endregion
    }

    /// <summary>
    ///The class is to provide the addition of pos response link elements.
    /// </summary>		
    public class CmdNewPosResponseLink : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// The newly created pos response link element.
        /// </summary>
        private readonly VPosResponseLink mPosResponseLink;

        /// <summary>
        /// Collection of the pos response link element.
        /// </summary>
        private readonly VPosResponseLinkCollection mPosResponseLinkCollection;

        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The constructor of <code>CmdNewPosResponseLink</code>
        /// </summary>
        /// <param name="iPosResponseLinkCollection">Pos response link container.</param>
        /// <param name="iPosResponseLink">New pos response link element.</param>
        /// <param name="impacts">Model impact.</param>
        public CmdNewPosResponseLink(VPosResponseLinkCollection iPosResponseLinkCollection, VPosResponseLink iPosResponseLink, ModelCategory impacts)
            : base(iPosResponseLinkCollection, impacts)
        {
            mPosResponseLinkCollection = iPosResponseLinkCollection;
            mPosResponseLink = iPosResponseLink;

            // The comment does not depend on state, so it is set once when the command is built.
            InitializeComment();
        }
        #endregion

        #region Methods_Public
        /// <summary>
        /// To execute the command to add a new pos response link
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            if (mPosResponseLinkCollection == null)
            {
                return false;
            }
            if (mPosResponseLink == null)
            {
                return false;
            }
            mPosResponseLinkCollection.Add(mPosResponseLink);

            return true;
        }
        /// <summary>
        /// To execute the undo-command to remove the previous added pos response link.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mPosResponseLinkCollection == null)
            {
                return false;
            }
            // Unlike Execute, Undo does not check the link for null before passing it to Remove.
            mPosResponseLinkCollection.Remove(mPosResponseLink);

            return true;
        }
        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "New";
            CommandName = lstrName;
        }
        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            const string lstrComment = "PosResponseLink";
            Comment = lstrComment;
        }
        #endregion
    }
    /// <summary>
    ///The class is to provide the deletion of pos response link elements.
    /// </summary>		
    public class CmdDelPosResponseLink : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// List of pos response link element.
        /// </summary>
        private readonly List<VOdxElement> mPosResponseLinkList;

        /// <summary>
        /// Collection of the pos response link element.
        /// </summary>
        private readonly VPosResponseLinkCollection mPosResponseLinkCollection;
        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The parametric constructor for single pos response link element.
        /// </summary>
        /// <param name="iPosResponseLinkCollection">Pos response link collection.</param>
        /// <param name="iPosResponseLink">Pos response link to be removed.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelPosResponseLink(VPosResponseLinkCollection iPosResponseLinkCollection, VPosResponseLink iPosResponseLink, ModelCategory iImpacts)
            : base(iPosResponseLinkCollection, iImpacts)
        {
            mPosResponseLinkCollection = iPosResponseLinkCollection;
            // A single link is wrapped in a list so that both constructors share the same removal
            // and restore logic.
            mPosResponseLinkList = new List<VOdxElement> { iPosResponseLink };

            InitializeComment();
        }

        /// <summary>
        /// The parametric constructor for multiple pos response link elements.
        /// </summary>
        /// <param name="iPosResponseLinkCollection">Pos response link collection.</param>
        /// <param name="iPosResponseLinkList">List of pos response links to be removed.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelPosResponseLink(VPosResponseLinkCollection iPosResponseLinkCollection, List<VOdxElement> iPosResponseLinkList, ModelCategory iImpacts)
            : base(iPosResponseLinkCollection, iImpacts)
        {
            mPosResponseLinkCollection = iPosResponseLinkCollection;
            // The caller's list is kept by reference, not copied; changing it later changes what
            // is deleted and restored.
            mPosResponseLinkList = iPosResponseLinkList;

            InitializeComment();
        }


        #endregion

        #region Methods_Public

        /// <summary>
        /// To execute the command to remove the pos response links from the collection.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            if (mPosResponseLinkCollection == null)
            {
                return false;
            }

            if (mPosResponseLinkList == null)
            {
                return false;
            }

            // Entries that are not positive response links, or are null, are skipped, and the
            // command still succeeds.
            for (int i = 0; i < mPosResponseLinkList.Count; i++)
            {
                VPosResponseLink element = mPosResponseLinkList[i] as VPosResponseLink;
                if (element != null)
                {
                    mPosResponseLinkCollection.Remove(element);
                }
            }
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the pos response links from internal saved list.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mPosResponseLinkCollection == null)
            {
                return false;
            }

            if (mPosResponseLinkList == null)
            {
                return false;
            }

            // Links are restored in reverse order and appended, so their former positions in the
            // collection are not kept.
            for (int i = mPosResponseLinkList.Count - 1; i >= 0; i--)
            {
                VPosResponseLink element = mPosResponseLinkList[i] as VPosResponseLink;
                if (element != null)
                {
                    mPosResponseLinkCollection.Add(element);
                }
            }
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Delete";
            CommandName = lstrName;
        }

        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            // A single "(s)" label covers both one and several links; an empty or null list leaves
            // the comment unset.
            if (mPosResponseLinkList != null && mPosResponseLinkList.Count > 0)
            {
                const string lstrSingle = "PosResponseLink(s)";
                Comment = lstrSingle;
            }
        }
        #endregion
    }
    /// <summary>
    ///The class is to provide the deletion of neg response link elements.
    /// </summary>		
    public class CmdDelNegResponseLink : Command
    {
        #region RegionDefinition

        #region Private_Field

        /// <summary>
        /// List of neg response link element.
        /// </summary>
        private readonly List<VOdxElement> mNegResponseLinkList;

        /// <summary>
        /// Collection of the neg response link element.
        /// </summary>
        private readonly VNegResponseLinkCollection mNegResponseLinkCollection;
        #endregion
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// The parametric constructor for single neg response link element.
        /// </summary>
        /// <param name="iNegResponseLinkCollection">Neg response link collection.</param>
        /// <param name="iNegResponseLink">Neg response link to be removed.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelNegResponseLink(VNegResponseLinkCollection iNegResponseLinkCollection, VNegResponseLink iNegResponseLink, ModelCategory iImpacts)
            : base(iNegResponseLinkCollection, iImpacts)
        {
            mNegResponseLinkCollection = iNegResponseLinkCollection;
            // A single link is wrapped in a list so that both constructors use the same Execute
            // and Undo code.
            mNegResponseLinkList = new List<VOdxElement> { iNegResponseLink };

            InitializeComment();
        }

        /// <summary>
        /// The parametric constructor for multiple neg response link elements.
        /// </summary>
        /// <param name="iNegResponseLinkCollection">Neg response link collection.</param>
        /// <param name="iNegResponseLinkList">List of neg response links to be removed.</param>
        /// <param name="iImpacts">Model impact.</param>
        public CmdDelNegResponseLink(VNegResponseLinkCollection iNegResponseLinkCollection, List<VOdxElement> iNegResponseLinkList, ModelCategory iImpacts)
            : base(iNegResponseLinkCollection, iImpacts)
        {
            mNegResponseLinkCollection = iNegResponseLinkCollection;
            // The caller's list is stored by reference, not copied, so later changes to it affect
            // this command.
            mNegResponseLinkList = iNegResponseLinkList;

            InitializeComment();
        }


        #endregion

        #region Methods_Public

        /// <summary>
        /// To execute the command to remove the neg response links from the collection.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Execute()
        {
            if (mNegResponseLinkCollection == null)
            {
                return false;
            }

            if (mNegResponseLinkList == null)
            {
                return false;
            }

            // Entries that are null or of another type are skipped quietly.
            for (int i = 0; i < mNegResponseLinkList.Count; i++)
            {
                VNegResponseLink element = mNegResponseLinkList[i] as VNegResponseLink;
                if (element != null)
                {
                    mNegResponseLinkCollection.Remove(element);
                }
            }
            return true;
        }
        /// <summary>
        /// To execute the undo-command to restore the neg response links from internal saved list.
        /// </summary>
        /// <returns>Excution result.</returns>
        public override bool Undo()
        {
            if (mNegResponseLinkCollection == null)
            {
                return false;
            }

            if (mNegResponseLinkList == null)
            {
                return false;
            }

            // The reverse walk mirrors the removal order; restored links are appended at the end
            // of the collection.
            for (int i = mNegResponseLinkList.Count - 1; i >= 0; i--)
            {
                VNegResponseLink element = mNegResponseLinkList[i] as VNegResponseLink;
                if (element != null)
                {
                    mNegResponseLinkCollection.Add(element);
                }
            }
            return true;
        }

        /// <summary>
        /// Initializing the command name.
        /// </summary>
        public override void InitializeCommandName()
        {
            const string lstrName = "Delete";
            CommandName = lstrName;
        }

        /// <summary>
        /// Initializing the comment.
        /// </summary>
        public override void InitializeComment()
        {
            // The comment is the same for one link or many, and stays unset for an empty or null
            // list.
            if (mNegResponseLinkList != null && mNegResponseLinkList.Count > 0)
            {
                const string lstrSingle = "NegResponseLink(s)";
                Comment = lstrSingle;
            }
        }
        #endregion
    }
}
