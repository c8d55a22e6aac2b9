/*
 * Adds a caller-supplied table row connector to a table row connector collection as a reversible
 * model edit. The constructor stores both references and sets the comment, Execute appends the
 * connector, and Undo removes the same instance afterwards.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;


namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewTableRowConnector : Command
    {
        #region fields

        readonly VTableRowConnector mTableRowConnector;
        readonly VTableRowConnectorCollection mTableRowConnectorCollection;
        #endregion
        #region constructor
        public CmdNewTableRowConnector(VTableRowConnectorCollection iTableRowConnectorCollection, VTableRowConnector iTableRowConnector,
            ModelCategory iImpacts)
            : base(iTableRowConnectorCollection, iImpacts)
        {
            mTableRowConnectorCollection = iTableRowConnectorCollection;
            mTableRowConnector = iTableRowConnector;
            InitializeComment();
        }
        #endregion
        #region Command

        public override bool Execute()
        {
            // Either null reference aborts with false before Add, so nothing changes and this
            // command leaves nothing for Undo to remove.
            if (mTableRowConnectorCollection == null)
            return false;

            if (mTableRowConnector == null)
            return false;

            mTableRowConnectorCollection.Add(mTableRowConnector);
            return true;
        }

        public override bool Undo()
        {
            // Undo reports true once Remove has been called, without checking the connector
            // reference.
            if (mTableRowConnectorCollection == null)
            return false;

            mTableRowConnectorCollection.Remove(mTableRowConnector);

            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            Comment = "TableRow Connector";

        }
        #endregion

    }
}
