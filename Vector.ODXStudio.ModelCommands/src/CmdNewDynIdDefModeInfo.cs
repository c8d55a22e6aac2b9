using System.Diagnostics.CodeAnalysis;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Adds one DynIdDefModeInfo to a collection as an undoable step.
    /// </summary>
    public class CmdNewDynIdDefModeInfo : Command
    {
        private readonly VDynIdDefModeInfo mDynIdDefModeInfo;

        private readonly VDynIdDefModeInfoCollection mDynIdDefModeInfoCollection;

        /// <summary>
        /// Constructs a command to create a new Dynamic Identifier Definition Mode Info
        /// </summary>
        /// <param name="iDynIdDefModeInfoCollection">Dynamic Identifier Definition Mode Info Collection in which to add the new Dynamic Identifier Definition Mode Info</param>
        /// <param name="iDynIdDefModeInfo">The VDynIdDefModeInfo to add to the collection</param>
        /// <param name="iImpacts">Impacted Model category</param>
        public CmdNewDynIdDefModeInfo(
            VDynIdDefModeInfoCollection iDynIdDefModeInfoCollection,
            VDynIdDefModeInfo iDynIdDefModeInfo,
            ModelCategory iImpacts)
            : base(iDynIdDefModeInfoCollection, iImpacts)
        {
            mDynIdDefModeInfoCollection = iDynIdDefModeInfoCollection;
            mDynIdDefModeInfo = iDynIdDefModeInfo;
            // The comment is built in the constructor and reads the DefMode immediately, so a null
            // DynIdDefModeInfo fails here rather than being refused later by Execute.
            InitializeComment();
        }

        /// <summary>
        /// Executes the add of the VDynIdDefModeInfo to the Command's supplied Dynamic Identifier Definition Mode Info Collection
        /// </summary>
        /// <returns>True if successful, false if either the Dynamic Identifier Definition Mode Info Collection object or the Dynamic Identifier Definition Mode Info object is null</returns>
        public override bool Execute()
        {
            if (mDynIdDefModeInfoCollection == null) { return false; }
            if (mDynIdDefModeInfo == null) { return false; }
            // Execute refuses a null element, so Undo only removes an instance that was added.
            mDynIdDefModeInfoCollection.Add(mDynIdDefModeInfo);
            return true;
        }

        /// <summary>
        /// If Execute was called - undoes the add of the VDynIdDefModeInfo to the Dynamic Identifier Definition Mode Info Collection
        /// </summary>
        /// <returns>True if the Ddynamic Identifier Definition Mode Info was removed from the collection or added back but should not have been false otherwise.</returns>
        public override bool Undo()
        {
            if (mDynIdDefModeInfoCollection == null) { return false; }
            mDynIdDefModeInfoCollection.Remove(mDynIdDefModeInfo);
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
            // The comment records the DefMode at construction time; a later change to the DefMode
            // does not update this text.
            Comment = "DynIdDefModeInfo '" + mDynIdDefModeInfo.GetDefMode() + "'";
        }
    }
}
