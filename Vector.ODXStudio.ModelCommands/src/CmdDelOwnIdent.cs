using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary> This class represents a command that is responsible for removing
    ///           one or multiple own ident elements from private model </summary>
    public class CmdDelOwnIdent : Command
    {
        /// <summary>
        /// This list is typed as VQualified so callers can pass mixed selections. Only entries that
        /// are VOwnIdent are acted on.
        /// </summary>
        private readonly List<VQualified> mOwnIdentList;

        private readonly VOwnIdentCollection mOwnIdentCollection;

        #region Constructors

        /// <summary> Constructor of class CmdDelOwnIdent </summary>
        /// <param name="iOwnIdentCollection">parent model of the own ident</param>
        /// <param name="iOwnIdent">the own ident definition</param>
        /// <param name="iImpacts">Impact on the model</param>
        public CmdDelOwnIdent(VOwnIdentCollection iOwnIdentCollection, VOwnIdent iOwnIdent, ModelCategory iImpacts)
            : base(iOwnIdentCollection, iImpacts)
        {
            mOwnIdentCollection = iOwnIdentCollection;
            mOwnIdentList = new List<VQualified>();
            // This wraps the single own ident so both constructors share the same list-based
            // Execute, Undo and comment logic.
            mOwnIdentList.Add((VQualified)iOwnIdent);

            InitializeComment();
        }

        /// <summary> Constructor of class CmdDelOwnIdent </summary>
        /// <param name="iOwnIdentCollection">parent model of the own ident</param>
        /// <param name="iOwnIdentList">list of own ident definitions</param>
        /// <param name="iImpacts">Impact on the model</param>
        public CmdDelOwnIdent(VOwnIdentCollection iOwnIdentCollection, List<VQualified> iOwnIdentList, ModelCategory iImpacts)
            : base(iOwnIdentCollection, iImpacts)
        {
            mOwnIdentCollection = iOwnIdentCollection;
            // The caller's list is stored by reference, so later changes to it also change what
            // Undo restores.
            mOwnIdentList = iOwnIdentList;

            InitializeComment();

        }
        #endregion

        #region Command

        public override bool Execute()
        {
            if (mOwnIdentCollection == null)
            {
                return false;
            }

            if (mOwnIdentList == null)
            {
                return false;
            }

            // Entries that are null or not VOwnIdent are skipped silently, and the command still
            // reports success.
            for (int i = 0; i < mOwnIdentList.Count; i++)
            {
                VOwnIdent vOwnIdent = mOwnIdentList[i] as VOwnIdent;
                if (vOwnIdent != null)
                {
                    mOwnIdentCollection.Remove(vOwnIdent);
                }
            }
          
            return true;
        }

        public override bool Undo()
        {
            if (mOwnIdentCollection == null)
            {
                return false;
            }

            if (mOwnIdentList == null)
            {
                return false;
            }

            // Items are re-added at the end of the collection, not at their former positions, in
            // reverse list order.
            for (int i = mOwnIdentList.Count - 1; i >= 0; i--)
            {
                VOwnIdent vOwnIdent = mOwnIdentList[i] as VOwnIdent;
                if (vOwnIdent != null)
                {
                    mOwnIdentCollection.Add(vOwnIdent);
                }
            }

            return true;
        }

        /// <summary> Initializes the command name </summary>
        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        /// <summary> Initializes the command comment </summary>
        public override void InitializeComment()
        {
            if (mOwnIdentList != null)
            {
                if (mOwnIdentList.Count > 0)
                {
                    // One item reads "Own Ident 'X'". Several read "Own Idents 'X', 'Y'". An empty
                    // list leaves Comment unset.
                    if (mOwnIdentList.Count == 1)
                    {
                        Comment = "Own Ident '" + ModelHelpers.GetLongShortName(mOwnIdentList[0]) + "'";
                    }
                    else
                    {
                        Comment = string.Empty;
                        for (int i = 0; i < mOwnIdentList.Count; i++)
                        {
                            // Comment is still empty only on the first pass, so that pass writes
                            // the plural prefix.
                            if (string.IsNullOrEmpty(Comment))
                            {
                                Comment = "Own Idents '" + ModelHelpers.GetLongShortName(mOwnIdentList[i]) + "'";
                            }
                            else
                            {
                                Comment += ", '" + ModelHelpers.GetLongShortName(mOwnIdentList[i]) + "'";
                            }
                        }  
                    }
                }
            }
        }
        #endregion
    }
}
