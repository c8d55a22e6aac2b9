namespace Vector.ODXStudio.ModelCommands
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Vector.ODXStudio.ODXHelpers;
    using Vector.ODXStudio.Patterns;
    using Vector.ODXToolset.ODX220Model;

    /// <summary>
    /// Delete comparam data command
    /// </summary>
    public class CmdDelBaseComparam : Command
    {
        /// <summary>
        /// Held as VQualified so the list overload accepts mixed lists; only VBaseComparam entries
        /// are handled.
        /// </summary>
        private readonly List<VQualified> mBaseComparamList;
        private readonly VOdxElement mParentCollection;
        /// <summary>
        /// Maps each item's original position to the item, sorted by position, so Undo can reinsert
        /// it where it was; it is set only when the parent is a choice collection.
        /// </summary>
        private SortedList mIndexSortedList;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelBaseComparam" /> class.
        /// </summary>
        /// <param name="iParentCollection">Parent collection of comparam data</param>
        /// <param name="iBaseComparam">Comparam data object which to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelBaseComparam(VOdxElement iParentCollection, VBaseComparam iBaseComparam, ModelCategory iImpacts)
            : base(iParentCollection, iImpacts)
        {
            this.mParentCollection = iParentCollection;
            this.mBaseComparamList = new List<VQualified>();
            this.mBaseComparamList.Add(iBaseComparam);
            this.InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelBaseComparam" /> class.
        /// </summary>
        /// <param name="iParentCollection">Parent collection of comparam data</param>
        /// <param name="iBaseComparamList">List containing the comparam data which are to be deleted</param>
        /// <param name="iImpacts">change category of the command</param>
        public CmdDelBaseComparam(VOdxElement iParentCollection, List<VQualified> iBaseComparamList, ModelCategory iImpacts)
            : base(iParentCollection, iImpacts)
        {
            this.mParentCollection = iParentCollection;
            this.mBaseComparamList = iBaseComparamList;
            this.InitializeComment();
        }

        /// <summary>
        /// This private method retrieves the indexes and the comparam data objects mBaseComparamList 
        ///  regarding the parent collection mParentCollection.
        /// </summary>
        /// <returns>true if the index list could be created for all comparam data objects; false otherwise</returns>
        private bool CreateIndexSortedList()
        {
            if (this.mParentCollection == null)
            {
                return false;
            }

            if (this.mBaseComparamList == null)
            {
                return false;
            }

            // An empty list counts as failure, so Execute on a choice collection with nothing to
            // delete returns false.
            if (this.mBaseComparamList.Count == 0)
            {
                return false;
            }

            var parentCollection = this.mParentCollection as VComparamComplexComparamChoiceCollection;
            if (parentCollection == null)
            {
                return false;
            }

            this.mIndexSortedList = new SortedList();

            for (int i = 0; i < this.mBaseComparamList.Count; i++)
            {
                var obj = this.mBaseComparamList[i] as VBaseComparam;
                if (obj != null)
                {
                    // Positions are taken before anything is removed, so each one is relative to
                    // the untouched collection.
                    var pos = parentCollection.IndexOf(obj as IComparamComplexComparamChoice);
                    if (pos > -1)
                    {
                        this.mIndexSortedList.Add(pos, obj);
                    }
                }
            }

            // Fails when any item is missing from the collection, is not a VBaseComparam, or is
            // listed twice, since a duplicate position key makes SortedList.Add throw.
            if (this.mIndexSortedList.Count != this.mBaseComparamList.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the command instance.
        /// </summary>
        /// <returns>true if command was executed successfully; false otherwise</returns>
        public override bool Execute()
        {
            if (this.mBaseComparamList == null)
            {
                return false;
            }

            // A plain comparam collection is edited directly; no positions are recorded, so Undo
            // appends at the end.
            if (this.mParentCollection is VBaseComparamCollection)
            {
                for (int i = 0; i < this.mBaseComparamList.Count; i++)
                {
                    var obj = this.mBaseComparamList[i] as VBaseComparam;
                    if (obj != null)
                    {
                        ((VBaseComparamCollection)this.mParentCollection).Remove(obj);
                    }
                }
            }
            else if (this.mParentCollection is VComparamComplexComparamChoiceCollection)
            {
                if (!this.CreateIndexSortedList())
                {
                    return false;
                }

                // Removal is by object, not by position, so shifting indexes during the loop do
                // not matter.
                for (int i = 0; i < this.mIndexSortedList.Count; i++)
                {
                    var obj = this.mIndexSortedList.GetByIndex(i) as VBaseComparam;
                    if (obj != null)
                    {
                        ((VComparamComplexComparamChoiceCollection)this.mParentCollection).Remove(obj as IComparamComplexComparamChoice);
                    }
                }

                return true;
            }
            else
            {
                // Any other parent type fails without changing anything.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Undoes the command instance.
        /// </summary>
        /// <returns>true if command was undone successfully; false otherwise</returns>
        public override bool Undo()
        {
            if (this.mBaseComparamList == null)
            {
                return false;
            }

            if (mParentCollection is VBaseComparamCollection)
            {
                for (int i = this.mBaseComparamList.Count - 1; i >= 0; i--)
                {
                    var obj = this.mBaseComparamList[i] as VBaseComparam;
                    if (obj != null)
                    {
                        ((VBaseComparamCollection)this.mParentCollection).Add(obj);
                    }
                }
            } else if (mParentCollection is VComparamComplexComparamChoiceCollection)
            {
                // Ascending order matters: after reinserting positions 1 and 3, the collection
                // looks as it did before, because each earlier gap is filled first. For example,
                // removing items at 1 and 3 from five items and reinserting at 1 then 3 restores
                // them.
                for (int i = 0; i < this.mIndexSortedList.Count; i++)
                {
                    var obj = this.mIndexSortedList.GetByIndex(i) as VBaseComparam;
                    if (obj != null)
                    {
                        int pos;
                        // SortedList keys are objects, so the stored int position is recovered by
                        // parsing its text.
                        if (!int.TryParse(this.mIndexSortedList.GetKey(i).ToString(), out pos))
                        {
                            return false;
                        }

                        if (pos < 0)
                        {
                            return false;
                        }

                        // A position past the current end falls back to appending, which avoids an
                        // out-of-range insert.
                        if (pos > ((VComparamComplexComparamChoiceCollection) this.mParentCollection).Count())
                        {
                            ((VComparamComplexComparamChoiceCollection) this.mParentCollection).Add(
                                obj as IComparamComplexComparamChoice);
                        }
                        else
                        {
                            ((VComparamComplexComparamChoiceCollection) this.mParentCollection).Insert(pos,
                                obj as IComparamComplexComparamChoice);
                        }
                    }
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
            if (this.mBaseComparamList != null && this.mBaseComparamList.Count > 0)
            {
                if (this.mBaseComparamList.Count == 1)
                {
                    this.Comment = "1 Comparam";
                }
                else
                {
                    // The count is given in the text, for example "3 Comparams".
                    this.Comment = this.mBaseComparamList.Count + " Comparams";
                }
            }
        }
    }
}
