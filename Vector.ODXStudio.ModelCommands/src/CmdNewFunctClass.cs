using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for creating a new functional class in a functional class collection
    /// </summary>
    public class CmdNewFunctClass : Command
    {
        private readonly VFunctClass mFunctClass;
        private readonly VFunctClassCollection mFunctClassCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdNewFunctClass"/> class.
        /// </summary>
        /// <param name="iFunctClassCollection">The functClass collection that will contain the given functClass.</param>
        /// <param name="iFunctClass">The functClass that should be added to the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdNewFunctClass(VFunctClassCollection iFunctClassCollection, VFunctClass iFunctClass, ModelCategory iImpacts)
            : base(iFunctClassCollection, iImpacts)
        {
            mFunctClassCollection = iFunctClassCollection;
            mFunctClass = iFunctClass;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // Execute refuses a null collection or a null functional class and returns false
            // without changing the model.
            if (mFunctClassCollection == null)
            {
                return false;
            }
            if (mFunctClass == null)
            {
                return false;
            }
            // Undo removes this exact instance, so it must still be the object held by the
            // collection.
            mFunctClassCollection.Add(mFunctClass);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mFunctClassCollection == null)
            {
                return false;
            }
            // Undo checks only the collection; a null functional class is passed to Remove
            // unchanged.
            mFunctClassCollection.Remove(mFunctClass);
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
            // Fixed text, independent of the functional class, so setting it once in the
            // constructor is enough.
            Comment = "Functional Class";
        }
    }
}
