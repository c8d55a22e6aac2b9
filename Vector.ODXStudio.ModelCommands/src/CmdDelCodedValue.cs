namespace Vector.ODXStudio.ModelCommands
{
    using System.Collections.Generic;
    using Vector.ODXStudio.Patterns;
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Delete coded value(s) command
    /// </summary>
    public class CmdDelCodedValue : Command
    {
        /// <summary>
        /// Coded values are plain strings, so removal and undo match by value, not by reference.
        /// </summary>
        private readonly List<string> mCodedValueList;
        private readonly VStringCollection mCodedValuesCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelCodedValue" /> class.
        /// </summary>
        /// <param name="iCodedValuesCollection">Parent collection of coded value(s)</param>
        /// <param name="iCodedValue">Coded value which to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelCodedValue(VStringCollection iCodedValuesCollection, string iCodedValue, ModelCategory iImpacts)
            : base(iCodedValuesCollection, iImpacts)
        {
            this.mCodedValuesCollection = iCodedValuesCollection;
            this.mCodedValueList = new List<string>();
            this.mCodedValueList.Add(iCodedValue);
            this.InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelCodedValue" /> class.
        /// </summary>
        /// <param name="iCodedValuesCollection">Parent collection of coded value(s)</param>
        /// <param name="iCodedValueList">List containing the coded value(s) which are to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelCodedValue(VStringCollection iCodedValuesCollection, List<string> iCodedValueList, ModelCategory iImpacts)
            : base(iCodedValuesCollection, iImpacts)
        {
            this.mCodedValuesCollection = iCodedValuesCollection;
            this.mCodedValueList = iCodedValueList;
            this.InitializeComment();
        }

        /// <summary>
        /// Executes the command instance.
        /// </summary>
        /// <returns>true if command was executed successfully; false otherwise</returns>
        public override bool Execute()
        {
            if (this.mCodedValuesCollection == null)
            {
                return false;
            }

            if (this.mCodedValueList == null)
            {
                return false;
            }

            for (int i = 0; i < this.mCodedValueList.Count; i++)
            {
                string codedValue = this.mCodedValueList[i];
                // A value missing from the collection is skipped, so deleting an absent coded
                // value still reports success.
                if (this.mCodedValuesCollection.Contains(codedValue))
                {
                    this.mCodedValuesCollection.Remove(codedValue);
                }
            }

            return true;
        }

        /// <summary>
        /// Undoes the command instance.
        /// </summary>
        /// <returns>true if command was undone successfully; false otherwise</returns>
        public override bool Undo()
        {
            if (this.mCodedValuesCollection == null)
            {
                return false;
            }

            if (this.mCodedValueList == null)
            {
                return false;
            }

            for (int i = this.mCodedValueList.Count - 1; i >= 0; i--)
            {
                string codedvalue = this.mCodedValueList[i];
                // Values already present are not added again, so undo does not create duplicates;
                // restored values go to the end.
                if (!this.mCodedValuesCollection.Contains(codedvalue))
                {
                    this.mCodedValuesCollection.Add(codedvalue);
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
            if (this.mCodedValueList != null && this.mCodedValueList.Count > 0)
            {
                if (this.mCodedValueList.Count == 1)
                {
                    this.Comment = "CodedValue '" + this.mCodedValueList[0] + "'";
                }
                else
                {
                    // The comment lists every value, for example "CodedValues '1', '2'".
                    this.Comment = string.Empty;
                    for (int i = 0; i < this.mCodedValueList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(this.Comment))
                        {
                            this.Comment = "CodedValues '" + this.mCodedValueList[i] + "'";
                        }
                        else
                        {
                            this.Comment = this.Comment + ", '" + this.mCodedValueList[i] + "'";
                        }
                    }
                }
            }
        }
    }
}
