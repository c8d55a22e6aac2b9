/*
 * Changes the id of any ODX element as an undoable command, using IdHelper both to read and to
 * write it. Execute records the current id, asks IdHelper to set the new one and returns the
 * result of that call. Undo sets the recorded id again and returns its result. The comment shows
 * the ids as "old->new".
 */
using System.Linq;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of Id from a <see cref="VOdxElement" />.
    /// </summary>
    public class CmdSetId : Command
    {
        private string mOldId;
        private readonly string mNewId;
        private readonly VOdxElement mOdxElement;
        /// <summary>
        /// Defaults to true; only the four-argument constructor sets it to another value.
        /// </summary>
        private readonly bool mResolveAllReferences = true;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetId"/>
        public CmdSetId(VOdxElement iOdxElement, string iNewId, ModelCategory iImpacts) 
            : base(iOdxElement, iImpacts) 
        {
            mOdxElement = iOdxElement;
            mNewId = iNewId;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetId"/>
        public CmdSetId(VOdxElement iOdxElement, string iNewId, bool resolveAllReferences, ModelCategory iImpacts) 
            : base(iOdxElement, iImpacts) 
        {
            mResolveAllReferences = resolveAllReferences;
            mOdxElement = iOdxElement;
            mNewId = iNewId;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // The old id is taken before the set, and the comment is built even when SetId reports
            // failure.
            mOldId = IdHelper.GetId(mOdxElement);
            bool ret = IdHelper.SetId(mNewId, mOdxElement);

            InitializeComment();

            // The command succeeds exactly when IdHelper.SetId reports success.
            return ret;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            return IdHelper.SetId(mOldId, mOdxElement);
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Setting of Id";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = mOldId + "->" + mNewId;
        }
    }
}
