/*
 * Command that sets, replaces or removes an audience on an ODX element through AudienceHelper. A
 * flag passed to the helper selects the write audience instead of the default one. Execute reads
 * the current audience with the same flag before setting the new one, and Undo sets that saved
 * audience back. The name is decided only after the read.
 */
using Vector.ODXStudio.Helpers;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetAudience : Command
    {
        private readonly bool mIsWriteAudience;
        private VAudience mOldAudience;
        private readonly VAudience mNewAudience;
        private readonly VOdxElement mOdxElement;

        public CmdSetAudience(VOdxElement iOdxElement, VAudience iNewAudience, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewAudience = iNewAudience;
            // The three-argument constructor always targets the non-write audience.
            mIsWriteAudience = false;
        }

        public CmdSetAudience(VOdxElement iOdxElement, VAudience iNewAudience, bool iIsWriteAudience, ModelCategory iImpacts)
            : base(iOdxElement, iImpacts)
        {
            mOdxElement = iOdxElement;
            mNewAudience = iNewAudience;
            mIsWriteAudience = iIsWriteAudience;
        }

        public override bool Execute()
        {
            // The read must come first; Undo relies on this value, and InitializeCommandName
            // compares it with the new audience.
            mOldAudience = AudienceHelper.GetAudience(mOdxElement, mIsWriteAudience);
            InitializeComment();
            return AudienceHelper.SetAudience(mNewAudience, mOdxElement, mIsWriteAudience);
        }

        public override bool Undo()
        {
            return AudienceHelper.SetAudience(mOldAudience, mOdxElement, mIsWriteAudience);
        }

        public override void InitializeCommandName()
        {
            // The verb is New when there was no old audience, else Delete when the new one is
            // null, else Set, and then " Audience" is appended. For example, removing an existing
            // audience gives "Delete Audience", while both being null gives "New Audience".
            if (mOldAudience == null)
            {
                CommandName = "New";
            }
            else if (mNewAudience == null)
            {
                CommandName = "Delete";
            }
            else
            {
                CommandName = "Set";
            }
            CommandName += " Audience";
        }

        public override void InitializeComment()
        {
            InitializeCommandName();
            Comment = string.Empty;
        }
    }
}
