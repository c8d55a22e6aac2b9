/*
 * Replaces the long-name text of a qualified ODX element as an undoable command. Execute records
 * the previous text and writes the new one, creating a LONG_NAME text element first when none
 * exists; it then builds an "old->new" comment. Undo puts the recorded text back, or removes the
 * long name when nothing was recorded. Undo depends on Execute having run, since only Execute
 * fills mOldLongNameContent.
 */
using System;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdSetLongNameContent : Command
    {
        private string mOldLongNameContent;
        private readonly string mNewLongNameContent;
        private readonly VQualified mParent;

        public CmdSetLongNameContent(VQualified iParent, string iNewLongNameContent, ModelCategory iImpacts) : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewLongNameContent = iNewLongNameContent;
        }

        public override bool Execute()
        {
            if (mParent == null)
            {
                return false;
            }

            // With no long name yet, the old content is recorded as null so that Undo removes the
            // element created here.
            if (mParent.LongName() == null)
            {
                mOldLongNameContent = null;
                VText newText = VOdxFactory.Instance().MakeText(mParent, VOdxTagEnum.LONG_NAME);
                mParent.SetLongName(newText);
                ModelHelpers.OdxTiFactory.InitOdxTi(mParent);
            }
            else
            {
                mOldLongNameContent = mParent.LongName().GetBaseMember();
            }
            mParent.LongName().SetBaseMember(mNewLongNameContent);

            InitializeComment();

            return true;
        }

        public override bool Undo()
        {
            // Null and empty both count as "no long name before", so a long name that existed with
            // empty text is dropped on undo rather than restored.
            if (String.IsNullOrEmpty(mOldLongNameContent))
            {
                mParent.SetLongName((VText)null);
            }
            else
            {
                mParent.LongName().SetBaseMember(mOldLongNameContent);
            }

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Setting of Longname";
        }

        public override void InitializeComment()
        {
            // A null old value concatenates as empty, so a first-time set gives "->NewName".
            Comment = mOldLongNameContent + "->" + mNewLongNameContent;
        }
    }
}
