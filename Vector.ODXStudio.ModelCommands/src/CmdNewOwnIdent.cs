/*
 * Adds a single own ident to an own ident collection as an undoable command: Execute appends it
 * and Undo removes the same object again. The command's label is built once, in the constructor,
 * using ModelHelpers.GetLongShortName on the own ident.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewOwnIdent : Command
    {
        #region Members
        private readonly VOwnIdent mOwnIdent;

        private readonly VOwnIdentCollection mOwnIdentCollection;
        #endregion

        #region Constructors
        /// <summary> Constructor of class CmdNewOwnIdent </summary>
        /// <param name="iOwnIdentCollection">parent model of the own ident</param>
        /// <param name="iOwnIdent">the own ident definition</param>
        /// <param name="iImpacts">Impact on the model</param>
        public CmdNewOwnIdent(VOwnIdentCollection iOwnIdentCollection, VOwnIdent iOwnIdent, ModelCategory iImpacts)
            : base(iOwnIdentCollection, iImpacts)
        {
            mOwnIdentCollection = iOwnIdentCollection;
            mOwnIdent = iOwnIdent;

            InitializeComment();
        }
        #endregion

        #region Command
        public override bool Execute()
        {
            if (mOwnIdentCollection == null)
            {
                return false;
            }
            // Nothing is added when there is no own ident, and the false return reports that the
            // command did not run.
            if (mOwnIdent == null)
            {
                return false;
            }

            mOwnIdentCollection.Add(mOwnIdent);

            return true;
        }

        public override bool Undo()
        {
            if (mOwnIdentCollection == null)
            {
                return false;
            }

            mOwnIdentCollection.Remove(mOwnIdent);

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            // This runs from the constructor, so the label holds the name the own ident had when
            // the command was created, for example "Own Ident 'X'".
            Comment = "Own Ident '" + ModelHelpers.GetLongShortName(mOwnIdent) + "'";
        }

        #endregion
    }
}
