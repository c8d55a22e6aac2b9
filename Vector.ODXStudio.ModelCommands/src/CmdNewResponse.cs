using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for creating a new response in a response collection
    /// </summary>
    public class CmdNewResponse : Command
    {
        private readonly VResponse mResponse;
        private readonly VResponseCollection mResponseCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdNewResponse"/> class.
        /// </summary>
        /// <param name="iResponseCollection">The response collection that will contain the given response.</param>
        /// <param name="iResponse">The response that should be added to the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdNewResponse(VResponseCollection iResponseCollection, VResponse iResponse, ModelCategory iImpacts)
            : base(iResponseCollection, iImpacts)
        {
            mResponseCollection = iResponseCollection;
            mResponse = iResponse;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // A null collection or response makes Execute return false with no change to the
            // model.
            if (mResponseCollection == null)
            {
                return false;
            }
            if (mResponse == null)
            {
                return false;
            }
            // Undo removes this same response instance, so it must still be the object held by the
            // collection.
            mResponseCollection.Add(mResponse);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mResponseCollection == null)
            {
                return false;
            }
            // Undo checks only the collection; a null response is passed to Remove as is.
            mResponseCollection.Remove(mResponse);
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
            // Fixed text that does not depend on the response, so it is set once in the
            // constructor.
            Comment = "Response";
        }
    }
}
