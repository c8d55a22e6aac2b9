namespace Vector.ODXStudio.ModelCommands
{
    using System.Collections.Generic;
    using Vector.ODXStudio.Patterns;
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Delete comm relation(s) command
    /// </summary>
    public class CmdDelCommRelation : Command
    {
        /// <summary>
        /// Held as VOdxElement so the list overload accepts mixed lists; only VCommRelation entries
        /// are acted on.
        /// </summary>
        private readonly List<VOdxElement> mCommRelationList;
        private readonly VCommRelationCollection mCommRelationCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelCommRelation" /> class.
        /// </summary>
        /// <param name="iCommRelationCollection">Parent collection of communication relation(s)</param>
        /// <param name="iCommRelation">Communication relation object which to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelCommRelation(VCommRelationCollection iCommRelationCollection, VCommRelation iCommRelation, ModelCategory iImpacts)
            : base(iCommRelationCollection, iImpacts)
        {
            this.mCommRelationCollection = iCommRelationCollection;
            this.mCommRelationList = new List<VOdxElement>();
            this.mCommRelationList.Add(iCommRelation);
            this.InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelCommRelation" /> class.
        /// </summary>
        /// <param name="iCommRelationCollection">Parent collection of communication relation(s)</param>
        /// <param name="iCommRelationList">List containing the communication relation(s) which are to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelCommRelation(VCommRelationCollection iCommRelationCollection, List<VOdxElement> iCommRelationList, ModelCategory iImpacts)
            : base(iCommRelationCollection, iImpacts)
        {
            this.mCommRelationCollection = iCommRelationCollection;
            this.mCommRelationList = iCommRelationList;
            this.InitializeComment();
        }

        /// <summary>
        /// Executes the command instance.
        /// </summary>
        /// <returns>true if comm relation was executed successfully; false otherwise</returns>
        public override bool Execute()
        {
            if (this.mCommRelationCollection == null)
            {
                return false;
            }

            if (this.mCommRelationList == null)
            {
                return false;
            }

            for (int i = 0; i < this.mCommRelationList.Count; i++)
            {
                var obj = this.mCommRelationList[i] as VCommRelation;
                if (obj != null)
                {
                    this.mCommRelationCollection.Remove(obj);
                }
            }

            return true;
        }

        /// <summary>
        /// Undoes the command instance.
        /// </summary>
        /// <returns>true if comm relation was undone successfully; false otherwise</returns>
        public override bool Undo()
        {
            if (this.mCommRelationCollection == null)
            {
                return false;
            }

            if (this.mCommRelationList == null)
            {
                return false;
            }

            // Relations are re-added in reverse order and appended, not put back at their original
            // positions.
            for (int i = this.mCommRelationList.Count - 1; i >= 0; i--)
            {
                var obj = this.mCommRelationList[i] as VCommRelation;
                if (obj != null)
                {
                    this.mCommRelationCollection.Add(obj);
                }
            }

            return true;
        }

        /// <summary>
        /// Initializes the command instance name. This method should be called from the
        /// constructor of the derived class to initialize the AbstractCommand.Name property
        /// </summary>
        public override void InitializeCommandName()
        {
            this.CommandName = "Delete";
        }

        /// <summary>
        /// Initializes the comment. This methode should be called in the constructor
        /// of the derived class to initialize the AbstractCommand.Comment property.
        /// </summary>
        public override void InitializeComment()
        {
            if (this.mCommRelationList != null && this.mCommRelationList.Count > 0)
            {
                this.Comment = this.mCommRelationList.Count + " ";
            }

            // When the list is null or empty this gives "Comm Relation(s)" with no count;
            // otherwise, for example, "2 Comm Relation(s)".
            this.Comment = this.Comment + "Comm Relation(s)";
        }
    }
}
