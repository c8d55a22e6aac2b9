/*
 * Command that sets or clears one boolean flag of an audience, chosen by Enum_AudienceFlag. Each
 * enum member maps to a getter and setter pair of the same name on VAudience. Execute saves the
 * current value before writing the new state, and Undo writes the saved value back. A null
 * audience or the None value makes Execute and Undo return false without touching the model.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetAudienceFlag : Command
    {
        /// <summary>
        /// None is -1 and the five real flags follow from 0 to 4. None has no case in any switch
        /// below.
        /// </summary>
        public enum Enum_AudienceFlag
        {
            None = -1,
            IsSupplier,
            IsAftersales,
            IsDevelopment,
            IsAftermarket,
            IsManufacturing,
        }

        /// <summary>
        /// The new state; Execute reads the state before into mOldFlagState, which Undo writes back.
        /// </summary>
        private readonly bool mNewFlagState;
        private bool mOldFlagState;
        private readonly VAudience mAudience;
        /// <summary>
        /// Starts as None, but the only constructor overwrites it with its argument.
        /// </summary>
        private readonly Enum_AudienceFlag mAudienceFlag = Enum_AudienceFlag.None;

        public CmdSetAudienceFlag(VAudience audience, Enum_AudienceFlag audienceFlag, bool newFlagState, ModelCategory impacts)
            : base(audience, impacts)
        {
            mAudience = audience;
            mAudienceFlag = audienceFlag;
            mNewFlagState = newFlagState;
        }

        public override bool Execute()
        {
            if (mAudience == null)
            {
                return false;
            }

            // Every case reads before it writes, so Undo has the prior value even when it equals
            // the new one. For example, if IsAftersales was true and the new state is false,
            // mOldFlagState becomes true, the flag becomes false, and Undo restores true.
            switch (mAudienceFlag)
            {
                case Enum_AudienceFlag.IsSupplier:
                    mOldFlagState = mAudience.IsSupplier();
                    mAudience.IsSupplier(mNewFlagState);
                    break;
                case Enum_AudienceFlag.IsAftersales:
                    mOldFlagState = mAudience.IsAftersales();
                    mAudience.IsAftersales(mNewFlagState);
                    break;
                case Enum_AudienceFlag.IsDevelopment:
                    mOldFlagState = mAudience.IsDevelopment();
                    mAudience.IsDevelopment(mNewFlagState);
                    break;
                case Enum_AudienceFlag.IsAftermarket:
                    mOldFlagState = mAudience.IsAftermarket();
                    mAudience.IsAftermarket(mNewFlagState);
                    break;
                case Enum_AudienceFlag.IsManufacturing:
                    mOldFlagState = mAudience.IsManufacturing();
                    mAudience.IsManufacturing(mNewFlagState);
                    break;
                // None, or any other value cast to the enum, changes nothing and leaves the
                // comment unset.
                default:
                    return false;
            }

            // The comment is built only after a flag was actually written.
            InitializeComment();
            return true;
        }

        public override bool Undo()
        {
            if (mAudience == null)
            {
                return false;
            }

            // Undo writes mOldFlagState, which stays false until Execute has run.
            switch (mAudienceFlag)
            {
                case Enum_AudienceFlag.IsSupplier:
                    mAudience.IsSupplier(mOldFlagState);
                    break;
                case Enum_AudienceFlag.IsAftersales:
                    mAudience.IsAftersales(mOldFlagState);
                    break;
                case Enum_AudienceFlag.IsDevelopment:
                    mAudience.IsDevelopment(mOldFlagState);
                    break;
                case Enum_AudienceFlag.IsAftermarket:
                    mAudience.IsAftermarket(mOldFlagState);
                    break;
                case Enum_AudienceFlag.IsManufacturing:
                    mAudience.IsManufacturing(mOldFlagState);
                    break;
                default:
                    return false;
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            // The name is the same for every flag; the comment carries which flag and which
            // direction.
            CommandName = "Changing of Audience Flag";

        }

        public override void InitializeComment()
        {
            // Set or Reset is followed by the flag's name, e.g. "Reset Manufacturing" for
            // IsManufacturing with a false new state. With None, nothing is appended.
            Comment = mNewFlagState ? "Set" : "Reset";
            switch (mAudienceFlag)
            {
                case Enum_AudienceFlag.IsSupplier:
                    Comment += " Supplier";
                    break;
                case Enum_AudienceFlag.IsAftersales:
                    Comment += " Aftersales";
                    break;
                case Enum_AudienceFlag.IsDevelopment:
                    Comment += " Development";
                    break;
                case Enum_AudienceFlag.IsAftermarket:
                    Comment += " Aftermarket";
                    break;
                case Enum_AudienceFlag.IsManufacturing:
                    Comment += " Manufacturing";
                    break;
            }
        }
    }
}
