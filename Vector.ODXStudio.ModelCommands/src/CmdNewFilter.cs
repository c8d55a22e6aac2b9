using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command that adds a new filter to a filter collection
    /// </summary>
    public class CmdNewFilter : Command
    {
        private readonly VFilter mFilter;
        private readonly VFilterCollection mFilterCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdNewFilter"/> class.
        /// </summary>
        /// <param name="iFilterCollection">The filter collection to which the filter should be added.</param>
        /// <param name="iFilter">The filter to add.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdNewFilter(VFilterCollection iFilterCollection, VFilter iFilter, ModelCategory iImpacts)
            : base(iFilterCollection, iImpacts)
        {
            mFilterCollection = iFilterCollection;
            mFilter = iFilter;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // A null collection or filter makes Execute return false without changing the model.
            if (mFilterCollection == null)
            {
                return false;
            }
            if (mFilter == null)
            {
                return false;
            }

            // Appended at the end; Undo removes this same instance by reference.
            mFilterCollection.Add(mFilter);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mFilterCollection == null)
            {
                return false;
            }

            // Undo checks only the collection; a null filter is passed to Remove as is.
            mFilterCollection.Remove(mFilter);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // Fixed text that does not depend on the filter, so it is set once in the constructor.
            Comment = "Filter";
        }
    }
}
