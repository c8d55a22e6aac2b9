/*
 * Adds a caller-supplied unit to a unit collection as a reversible model edit, with Execute
 * appending the stored instance and Undo removing it again.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewUnit : Command
    {
        #region fields

        readonly VUnit mUnit;
        readonly VUnitCollection mUnitCollection;
        #endregion
        #region constructor
        public CmdNewUnit(VUnitCollection iUnitCollection, VUnit iUnit,
            ModelCategory impacts)
            : base(iUnitCollection, impacts)
        {
            mUnitCollection = iUnitCollection;
            mUnit = iUnit;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // A null collection or unit makes Execute return false with no change.
            if (mUnitCollection == null)
            return false;

            if (mUnit == null)
            return false;

            mUnitCollection.Add(mUnit);
            return true;
        }

        public override bool Undo()
        {
            if (mUnitCollection == null)
            return false;

            // Uses the reference stored at construction, the same one Execute added.
            mUnitCollection.Remove(mUnit);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Gives only the element kind, which pairs with the verb from InitializeCommandName.
            Comment = "Unit";

        }
        #endregion
    }
}
