using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Adds one ProgCode to a collection as an undoable step.
    /// </summary>
    public class CmdNewProgCode : Command
    {
        private readonly VProgCode mProgCode;

        private readonly VProgCodeCollection mProgCodeCollection;

        /// <summary>
        /// Constructs a command to create a new ProgCode
        /// </summary>
        /// <param name="iProgCodeCollection">ProgCode Collection in which to add the new ProgCode</param>
        /// <param name="iProgCode">The ProgCode to add to the collection</param>
        /// <param name="iImpacts">Impacted Model category</param>
        public CmdNewProgCode(
            VProgCodeCollection iProgCodeCollection, 
            VProgCode iProgCode, 
            ModelCategory iImpacts)
            : base(iProgCodeCollection, iImpacts)
        {
            mProgCodeCollection = iProgCodeCollection;
            mProgCode = iProgCode;
            InitializeComment();
        }

        /// <summary>
        /// Executes the add of the ProgCode to the Command's supplied ProgCode Collection
        /// </summary>
        /// <returns>True if successful, false if either the ProgCode Collection object or the ProgCode objects are null</returns>
        public override bool Execute()
        {
            if (mProgCodeCollection == null) { return false; }
            if (mProgCode == null) { return false; }

            // Execute refuses a null ProgCode, so the Remove in Undo only ever sees an instance
            // that was added.
            mProgCodeCollection.Add(mProgCode);

            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the add of the ProgCode to the ProgCode Collection
        /// </summary>
        /// <returns>True if the ProgCode was removed from the collection or added back but should not have been
        /// false otherwise.
        /// </returns>
        public override bool Undo()
        {
            if (mProgCodeCollection == null) { return false; }

            mProgCodeCollection.Remove(mProgCode);

            return true;
        }

        /// <summary>
        /// Initializes the Command Name
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase", Justification = "Because this is intended!")]
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// Initializes the Comment
        /// </summary>
        public override void InitializeComment()
        {
            // The comment is fixed text and does not name the ProgCode.
            Comment = "ProgCode";
        }
    }
}
