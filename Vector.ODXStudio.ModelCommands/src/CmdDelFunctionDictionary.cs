/*
 * Deletes one function dictionary from its collection as an undoable command. Execute removes the
 * stored dictionary and Undo adds the same instance back. Each returns false only when the
 * collection is null. The Comment shown for the command is the dictionary's short name, read once
 * during construction.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    #region CmdDelFunctionDictionary

    public class CmdDelFunctionDictionary : Command
    {
        private readonly VFunctionDictionary mFunctionDictionary;
        private readonly VFunctionDictionaryCollection mFunctionDictionaryCollection;

        public CmdDelFunctionDictionary(
            VFunctionDictionaryCollection iFunctionDictionaryCollection,
            VFunctionDictionary iFunctionDictionary,
            ModelCategory iImpacts)
            : base(iFunctionDictionaryCollection, iImpacts)
        {
            mFunctionDictionaryCollection = iFunctionDictionaryCollection;
            mFunctionDictionary = iFunctionDictionary;

            // Called after both fields are assigned, because it reads mFunctionDictionary.
            InitializeComment();
        }

        #region Implementation of Command

        public override bool Execute()
        {
            if (mFunctionDictionaryCollection == null)
            {
                return false;
            }

            // Remove's return value is ignored, so true is reported whenever a collection exists,
            // whether or not the dictionary was in it.
            mFunctionDictionaryCollection.Remove(mFunctionDictionary);

            return true;
        }

        public override bool Undo()
        {
            if (mFunctionDictionaryCollection == null)
            {
                return false;
            }

            mFunctionDictionaryCollection.Add(mFunctionDictionary);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            Comment = mFunctionDictionary.GetShortName();
        }

        #endregion
    }

    #endregion
}
