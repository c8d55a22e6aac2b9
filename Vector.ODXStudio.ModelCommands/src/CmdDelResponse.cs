using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting a response from a response collection
    /// </summary>
    public class CmdDelResponse : Command
    {
        /// <summary>
        /// Kept as VQualified so a mixed selection can be passed in; only VResponse entries are
        /// removed or restored.
        /// </summary>
        private readonly List<VQualified> mResponseList;
        private readonly VResponseCollection mResponseCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelResponse"/> class.
        /// </summary>
        /// <param name="iResponseCollection">The response collection that contains the response.</param>
        /// <param name="iResponse">The response that should be deleted from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelResponse(VResponseCollection iResponseCollection, VResponse iResponse, ModelCategory iImpacts)
            : base(iResponseCollection, iImpacts)
        {
            mResponseCollection = iResponseCollection;
            mResponseList = new List<VQualified>();
            mResponseList.Add(iResponse);
            InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelResponse"/> class.
        /// </summary>
        /// <param name="iResponseCollection">The response collection that contains the responses.</param>
        /// <param name="iResponseList">The list of response that should be deleted from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelResponse(VResponseCollection iResponseCollection, List<VQualified> iResponseList, ModelCategory iImpacts)
            : base(iResponseCollection, iImpacts)
        {
            mResponseCollection = iResponseCollection;
            // The caller's list is kept by reference, so later edits to it change what this
            // command acts on.
            mResponseList = iResponseList;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mResponseCollection == null)
            {
                return false;
            }
            if (mResponseList == null)
            {
                return false;
            }

            // Non-response and null entries are skipped, and Execute still returns true.
            for (int i = 0; i < mResponseList.Count; i++)
            {
                VResponse r = mResponseList[i] as VResponse;
                if (r != null)
                {
                    mResponseCollection.Remove(r);
                }
            }
            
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
            if (mResponseList == null)
            {
                return false;
            }

            // Restoring runs in reverse order but appends with Add, so responses come back at the
            // end of the collection, not at their old positions.
            for (int i = mResponseList.Count - 1; i >= 0; i--)
            {
                VResponse r = mResponseList[i] as VResponse;
                if (r != null)
                {
                    mResponseCollection.Add(r);
                    // Writes the response's own id back to it after it has been re-added; any
                    // effect comes from SetId, since the value stays the same.
                    r.SetId(r.GetId());
                }
            }
			return true;
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeCommandName"/>
        /// </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.InitializeComment"/>
        /// </summary>
        public override void InitializeComment()
        {
            // A null or empty list leaves the comment unchanged. One item gives "Response 'x'";
            // several give "Responses 'a', 'b'".
            if ((mResponseList != null) && (mResponseList.Count > 0))
            {
                if (mResponseList.Count == 1)
                {
                    Comment = "Response '" + ModelHelpers.GetLongShortName(mResponseList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mResponseList.Count; i++)
                    {
                        // An empty Comment marks the first item, which takes the plural prefix;
                        // each later item is appended after a comma.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Responses '" + ModelHelpers.GetLongShortName(mResponseList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mResponseList[i]) + "'";
                        }
                    }
                }
            }
        }
    }
}
