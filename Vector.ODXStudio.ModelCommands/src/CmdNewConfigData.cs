/*
 * Adds a config data element to its collection on Execute and removes it on Undo. Execute returns
 * false without touching the model when either the collection or the element is null. Undo guards
 * only against a null collection. The comment is the fixed text "Config Data", set from the
 * constructor.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewConfigData : Command
    {
        private readonly VConfigData mConfigData;
        private readonly VConfigDataCollection mConfigDataCollection;

        public CmdNewConfigData(VConfigDataCollection iConfigDataCollection, VConfigData iConfigData, ModelCategory impacts)
            : base(iConfigDataCollection, impacts)
        {
            mConfigDataCollection = iConfigDataCollection;
            mConfigData = iConfigData;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mConfigDataCollection == null)
            {
                return false;
            }
            if (mConfigData == null)
            {
                return false;
            }

            // Reached only with both references non-null; the element is added with no duplicate
            // check.
            mConfigDataCollection.Add(mConfigData);
            return true;
        }

        public override bool Undo()
        {
            if (mConfigDataCollection == null)
            {
                return false;
            }

            // Undo passes the stored element to Remove; a null collection is the only case that
            // returns false.
            mConfigDataCollection.Remove(mConfigData);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "Config Data";
        }
    }
}
