using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Set ID-Ref property
    /// </summary>
    public class CmdSetIdRef : Command
    {
        /// <summary>
        /// Stays null until Execute runs. Undo before Execute would write null.
        /// </summary>
        private readonly string mNewIdRef;
        private string mOldIdRef;
        private VOdxlink mElement;

        /// <summary>
        /// Set ID-Ref property
        /// </summary>
        /// <param name="element">Element where to set ID-Ref</param>
        /// <param name="newIdRef">New ID-Ref</param>
        /// <param name="impacts">Impacts on conversion edit workspace</param>
        public CmdSetIdRef(VOdxlink element, string newIdRef, ModelCategory impacts)
            : base(element, impacts)
        {
            this.mElement = element;
            this.mNewIdRef = newIdRef;

            // InitializeComment is empty in this class, so no comment is ever set.
            this.InitializeComment();
        }

        /// <summary>
        /// Apply set ID-Ref property
        /// </summary>
        /// <returns>True if successful, false if not</returns>
        public override bool Execute()
        {
            // With a null element, Execute returns false and no old value is captured.
            if (this.mElement == null)
                return false;

            // get old id ref
            this.mOldIdRef = this.mElement.GetIdRef();

            // set new id ref
            this.mElement.SetIdRef(this.mNewIdRef);

            // execute was successfull
            return true;
        }

        /// <summary>
        /// Undo set ID-Ref property
        /// </summary>
        /// <returns>True if successful, false if not</returns>
        public override bool Undo()
        {
            // set old id ref
            this.mElement.SetIdRef(this.mOldIdRef);

            // undo was successfull
            return true;
        }
        /// <summary>
        /// Initialize Command name
        /// </summary>
        public override void InitializeCommandName()
        {
            this.CommandName = "Set ID-Ref";
        }

        /// <summary>
        /// Initialize command comment
        /// </summary>
        public override void InitializeComment()
        {
        }
    }
}
