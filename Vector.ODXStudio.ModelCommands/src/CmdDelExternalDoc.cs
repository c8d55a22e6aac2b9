/*
 * Deletes one or more external docs from a collection as an undoable command and labels the
 * deletion by the docs' href values. Both constructors store the collection and an element list
 * and then build the comment from that list. Execute removes each listed VExternalDoc in list
 * order, and Undo adds them back starting from the end of the list. Both return false only if the
 * collection or the list is null.
 */
using System.Collections.Generic;
using Vector.ODXStudio.Patterns;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXToolset.ODX220Model;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{

    public class CmdDelExternalDoc: Command
    {
        /// <summary>
        /// Held as VOdxElement entries; Execute and Undo apply the same VExternalDoc type test, so
        /// both touch the same set of entries.
        /// </summary>
        private readonly List<VOdxElement> mExternalDocList;
        private readonly VExternalDocCollection mExternalDocCollection;


        public CmdDelExternalDoc(VExternalDocCollection iExternalDocCollection,
            VExternalDoc iExternalDoc,
            ModelCategory iImpacts)
            : base(iExternalDocCollection, iImpacts)
        {
            mExternalDocCollection = iExternalDocCollection;
            // A one-element list lets the single-doc constructor reuse the list-based Execute,
            // Undo and comment code.
            mExternalDocList = new List<VOdxElement> {iExternalDoc};
            InitializeComment();
        }

        public CmdDelExternalDoc(VExternalDocCollection iExternalDocCollection, List<VOdxElement> iExternalDocList, ModelCategory iImpacts) : base(iExternalDocCollection, iImpacts)
        {
            mExternalDocCollection = iExternalDocCollection;
            // The passed list is stored by reference and is not copied.
            mExternalDocList = iExternalDocList;
            // Must come after the field assignments, since it reads the list.
            InitializeComment();
        }


        // PUBLIC Methods
        public override bool Execute()
        {
            if (mExternalDocCollection == null)
                return false;
            if (mExternalDocList == null)
                return false;
            // With an empty list nothing is removed and true is still returned.
            for (int i = 0; i < mExternalDocList.Count; i++)
            {
                if (mExternalDocList[i] is VExternalDoc)
                {
                    mExternalDocCollection.Remove((VExternalDoc)mExternalDocList[i]);
                }
            }

            return true;
        }

        public override bool Undo()
        {
            if (mExternalDocCollection == null)
                return false;
            if (mExternalDocList == null)
                return false;
            // Restores in the reverse of the removal order.
            for (int i = mExternalDocList.Count - 1; i >= 0; i--)
            {
                if (mExternalDocList[i] is VExternalDoc)
                {
                    mExternalDocCollection.Add((VExternalDoc)mExternalDocList[i]);
                }
            }

            return true;
        }


        public override void InitializeCommandName()
        {
            CommandName = "Delete";
        }

        public override void InitializeComment()
        {
            if (mExternalDocList != null && mExternalDocList.Count > 0)
            {
                if (mExternalDocList.Count == 1)
                {
                    // Labels by href rather than by name, e.g. one doc with href x.pdf gives
                    // "External Doc 'x.pdf'".
                    Comment = "External Doc '" + ((VExternalDoc)mExternalDocList[0]).GetHref() + "'";
                }
                else
                {
                    Comment = string.Empty;
                    // For hrefs a and b the loop yields "External Docs 'a', 'b'": the first pass
                    // finds Comment empty and writes the plural prefix, and each later pass
                    // appends.
                    for (int i=0; i< mExternalDocList.Count; i++)
                    {
                        if (string.IsNullOrEmpty(Comment))
                            Comment = "External Docs '" + ((VExternalDoc)mExternalDocList[i]).GetHref() + "'";
                        else
                            Comment = Comment + ", '" + ((VExternalDoc)mExternalDocList[i]).GetHref() + "'";
                    }
                }
            }
        }
    }

}
