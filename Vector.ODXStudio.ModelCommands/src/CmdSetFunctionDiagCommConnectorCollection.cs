/*
 * Replaces the whole list of function diag comm connectors on a diag object connector as an
 * undoable command. Execute keeps a clone of the current list, made with the parent element, then
 * empties the live list and fills it from the new collection. Undo empties it again and refills it
 * from the clone. Both directions go through one copy helper, which changes the parent's list in
 * place through Clear-and-Add steps. The comment is always empty.
 */
using System;
using System.Linq;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    /// <summary>
    /// Command for setting of model element <see cref="VFunctionDiagCommConnectorCollection"/>.
    /// </summary>
    public class CmdSetFunctionDiagCommConnectorCollection : Command
    {
        private VFunctionDiagCommConnectorCollection mOldFunctionDiagCommConnectorCollection;
        private readonly VFunctionDiagCommConnectorCollection mNewFunctionDiagCommConnectorCollection;
        private readonly VDiagObjectConnector mParent;

        /// <see cref="Vector.ODXStudio.ModelCommands.CmdSetFunctionDiagCommConnectorCollection"/>
        public CmdSetFunctionDiagCommConnectorCollection(VDiagObjectConnector iParent,
           VFunctionDiagCommConnectorCollection iNewFunctionDiagCommConnectorCollection,
           ModelCategory iImpacts)
            : base(iParent, iImpacts)
        {
            mParent = iParent;
            mNewFunctionDiagCommConnectorCollection = iNewFunctionDiagCommConnectorCollection;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Execute">Command.Execute()</see>
        public override bool Execute()
        {
            // A clone is stored because the helper called next empties and refills the parent's
            // collection in place.
            mOldFunctionDiagCommConnectorCollection = mParent.FunctionDiagCommConnectorCollection().Clone(mParent);

            CopyFunctionDiagCommConnectorValues2DiagObjectConnector(mNewFunctionDiagCommConnectorCollection);

            InitializeComment();

            return true;
        }

        /// <see cref="Vector.ODXStudio.Patterns.Command.Undo">Command.Undo()</see>
        public override bool Undo()
        {
            CopyFunctionDiagCommConnectorValues2DiagObjectConnector(mOldFunctionDiagCommConnectorCollection);
            return true;
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeCommandName">Command.InitializeCommandName</see>
        public override void InitializeCommandName()
        {
            CommandName = "Changing the 'Function Diag Comm Connectors' in dialog window";
        }

        /// <see cref="Vector.ODXStudio.ModelCommands.Patterns.InitializeComment">Command.InitializeComment</see>
        public override void InitializeComment()
        {
            Comment = "";
        }


        /// <summary>
        /// Copies all values from a <see cref="VFunctionDiagCommConnectorCollection"/> 
        /// to a <see cref="VDiagObjectConnector"/>.
        /// </summary>
        /// <param name="sourceFunctionDiagCommConnectorCollection">Source <see cref="VFunctionDiagCommConnectorCollection"/>.</param>
        private void CopyFunctionDiagCommConnectorValues2DiagObjectConnector(VFunctionDiagCommConnectorCollection sourceFunctionDiagCommConnectorCollection)
        {
            // Removing at index 0 until Count() reaches zero clears the list one element at a
            // time, and Count() is evaluated again on each pass.
            while (mParent.FunctionDiagCommConnectorCollection().Count() > 0)
            {
                mParent.FunctionDiagCommConnectorCollection().RemoveAt(0);
            }

            // A null source leaves the list empty, so passing null as the new collection removes
            // every connector.
            if (sourceFunctionDiagCommConnectorCollection == null)
                return;

            // The same connector objects are added in the source's enumeration order, so the
            // rebuilt list keeps that order.
            foreach (VFunctionDiagCommConnector functionDiagCommConnector in sourceFunctionDiagCommConnectorCollection)
            {
                mParent.FunctionDiagCommConnectorCollection().Add(functionDiagCommConnector);
            }
        }
    }
}
