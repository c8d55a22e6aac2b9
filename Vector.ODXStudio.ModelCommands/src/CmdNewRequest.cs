using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command that adds a new request to a request collection
    /// </summary>
    public class CmdNewRequest : Command
    {
        private readonly VRequest mRequest;
        private readonly VRequestCollection mRequestCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdNewRequest"/> class.
        /// </summary>
        /// <param name="iRequestCollection">The request collection to which the request should be added.</param>
        /// <param name="iRequest">The request to add.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdNewRequest(VRequestCollection iRequestCollection, VRequest iRequest, ModelCategory iImpacts)
            : base(iRequestCollection, iImpacts)
        {
            mRequestCollection = iRequestCollection;
            mRequest = iRequest;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            // A null collection or request makes Execute return false and leaves the model
            // unchanged.
            if (mRequestCollection == null)
            {
                return false;
            }
            if (mRequest == null)
            {
                return false;
            }
            
            // Undo removes this same request instance, so it must not be swapped for a copy in the
            // meantime.
            mRequestCollection.Add(mRequest);
            return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo"/>
        /// </summary>
        public override bool Undo()
        {
            if (mRequestCollection == null)
            {
                return false;
            }
            
            // Undo checks only the collection; a null request is passed to Remove as is.
            mRequestCollection.Remove(mRequest);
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
            // Fixed text that does not depend on the request, so it is set once in the
            // constructor.
            Comment = "Request";
        }
    }
}
