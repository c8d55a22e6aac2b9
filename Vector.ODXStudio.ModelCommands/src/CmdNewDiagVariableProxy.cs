/*
 * Adds a diag variable proxy to its collection on Execute and removes it on Undo. The proxy is
 * held through the IDiagVariableProxy interface. The comment distinguishes a proxy that holds a
 * diag variable from one that refers to a diag variable through a link. InitializeComment runs
 * from the constructor and calls methods on the proxy, so the proxy must already be non-null when
 * the command is built.
 */
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    public class CmdNewDiagVariableProxy : Command
    {
        private readonly IDiagVariableProxy mDiagVariableProxy;
        private readonly VDiagVariableProxyCollection mDiagVariableProxyCollection;

        public CmdNewDiagVariableProxy(VDiagVariableProxyCollection iDiagVariableProxyCollection, IDiagVariableProxy iDiagVariableProxy, ModelCategory iImpacts)
            : base(iDiagVariableProxyCollection, iImpacts)
        {
            mDiagVariableProxyCollection = iDiagVariableProxyCollection;
            mDiagVariableProxy = iDiagVariableProxy;

            InitializeComment();
        }

        public override bool Execute()
        {
            if (mDiagVariableProxyCollection == null)
            {
                return false;
            }
            if (mDiagVariableProxy == null)
            {
                return false;
            }

            mDiagVariableProxyCollection.Add(mDiagVariableProxy);
            return true;
        }

        public override bool Undo()
        {
            if (mDiagVariableProxyCollection == null)
            {
                return false;
            }

            mDiagVariableProxyCollection.Remove(mDiagVariableProxy);
            return true;
        }

        public override void InitializeCommandName()
        {
            CommandName = "New";
        }

        public override void InitializeComment()
        {
            // Example: a proxy holding a variable with short name V gives DiagVariableProxy
            // DiagVariable 'V'.
            if (mDiagVariableProxy.IsDiagVariable())
            {
                Comment = "DiagVariableProxy DiagVariable '" + mDiagVariableProxy.GetAsDiagVariable().GetShortName() + "'";
            }
            else
            {
                // The trailing space separates this prefix from the quoted name or the broken-link
                // marker appended next.
                Comment = "DiagVariableProxy DiagVariable-Link ";
                // Only a link whose target is present contributes a name. Example: target V gives
                // DiagVariableProxy DiagVariable-Link 'V'.
                if (mDiagVariableProxy.GetAsDiagVariableRef().HasDiagVariable())
                {
                    Comment += "'" + mDiagVariableProxy.GetAsDiagVariableRef().GetDiagVariable().GetShortName() + "'";
                }
                else
                {
                    // A link with no target yields DiagVariableProxy DiagVariable-Link <broken
                    // link>.
                    Comment += "<broken link>";
                }
            }
        }
    }
}
