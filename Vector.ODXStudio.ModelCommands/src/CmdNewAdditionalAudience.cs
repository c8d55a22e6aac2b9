/*
 * Adds an additional audience to its collection as an undoable command and takes it out again on
 * Undo. The caller supplies the audience instance, and the command only holds it. The same object
 * is therefore appended by Execute and later removed by Undo.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
	public class CmdNewAdditionalAudience : Command
	{
        private readonly VAdditionalAudience mAdditionalAudience;
		private readonly VAdditionalAudienceCollection mAdditionalAudienceCollection;

		public CmdNewAdditionalAudience(VAdditionalAudienceCollection iAdditionalAudienceCollection, VAdditionalAudience iAdditionalAudience, ModelCategory iImpacts)
			: base(iAdditionalAudienceCollection, iImpacts)
		{
			mAdditionalAudienceCollection = iAdditionalAudienceCollection;
			mAdditionalAudience = iAdditionalAudience;
            InitializeComment();
		}

        public override bool Execute()
        {
            if (mAdditionalAudienceCollection == null) return false;
            if (mAdditionalAudience == null) return false;

            // Appends after the existing entries. Nothing here checks whether the audience is
            // already in the collection.
            mAdditionalAudienceCollection.Add(mAdditionalAudience);
            return true;
        }

        public override bool Undo()
        {
            if (mAdditionalAudienceCollection == null) return false;

            // Removes the instance that Execute added, which returns the collection to its earlier
            // contents.
            mAdditionalAudienceCollection.Remove(mAdditionalAudience);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Additional Audience";
        }
	}
}
