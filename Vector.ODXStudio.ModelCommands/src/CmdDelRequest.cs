using System.Collections.Generic;
using System.Linq;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for deleting a request from a request collection
    /// </summary>
    public class CmdDelRequest : Command
    {
        /// <summary>
        /// Kept as VQualified so callers can pass a mixed selection; only VRequest entries take
        /// part in Execute and Undo.
        /// </summary>
        private readonly List<VQualified> mRequestList;
        private readonly VRequestCollection mRequestCollection;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelRequest"/> class.
        /// </summary>
        /// <param name="iRequestCollection">The request collection that contains the request.</param>
        /// <param name="iRequest">The request that should be deleted from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelRequest(VRequestCollection iRequestCollection, VRequest iRequest, ModelCategory iImpacts)
            : base(iRequestCollection, iImpacts)
        {
            mRequestCollection = iRequestCollection;
            mRequestList = new List<VQualified>();
            mRequestList.Add(iRequest);
            InitializeComment();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmdDelRequest"/> class.
        /// </summary>
        /// <param name="iRequestCollection">The request collection that contains the requests.</param>
        /// <param name="iRequestList">The list of request that should be deleted from the collection.</param>
        /// <param name="iImpacts">The category which is invalidated by this command.</param>
        public CmdDelRequest(VRequestCollection iRequestCollection, List<VQualified> iRequestList, ModelCategory iImpacts)
            : base(iRequestCollection, iImpacts)
        {
            mRequestCollection = iRequestCollection;
            // The caller's list is kept by reference, so later edits to it alter what this command
            // deletes and restores.
            mRequestList = iRequestList;
            InitializeComment();
        }

        /// <summary>
        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute"/>
        /// </summary>
        public override bool Execute()
        {
            if (mRequestCollection == null)
            {
                return false;
            }
            if (mRequestList == null)
            {
                return false;
            }

            // Non-request and null entries are skipped, and Execute still reports true.
            for (int i = 0; i < mRequestList.Count; i++)
            {
                VRequest r = mRequestList[i] as VRequest;
                if (r != null)
                {
                    mRequestCollection.Remove(r);
                }
            }
            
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
            if (mRequestList == null)
            {
                return false;
            }

            // Restoring runs in reverse order but appends with Add, so requests end up at the end
            // of the collection, not at their former positions.
            for (int i = mRequestList.Count - 1; i >= 0; i--)
            {
                VRequest r = mRequestList[i] as VRequest;
                if (r != null)
                {
                    mRequestCollection.Add(r);
                    // Writes the request's own id back to it after it has been re-added; any side
                    // effect comes from SetId, since the value itself does not change.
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
            // A null or empty list leaves the comment unchanged. One item gives "Request 'x'";
            // several give "Requests 'a', 'b'".
            if ((mRequestList != null) && (mRequestList.Count > 0))
            {
                if (mRequestList.Count == 1)
                {
                    Comment = "Request '" + ModelHelpers.GetLongShortName(mRequestList[0]) + "'";
                }
                else
                {
                    Comment = string.Empty;
                    for (int i = 0; i < mRequestList.Count; i++)
                    {
                        // An empty Comment marks the first item, which gets the plural prefix;
                        // later items are appended after a comma.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "Requests '" + ModelHelpers.GetLongShortName(mRequestList[i]) + "'";
                        }
                        else
                        {
                            Comment = Comment + ", '" + ModelHelpers.GetLongShortName(mRequestList[i]) + "'";
                        }
                    }
                }
            }
        }
    }
}
