using System;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Visitor pattern interface class.
    /// </summary>
    public abstract class VDiagCommVisitor
    {
        /// <summary>
        /// Protected so only derived visitors can be created; each must supply both Visit methods.
        /// </summary>
        protected VDiagCommVisitor () {}

        /// <summary>
        /// Visits a \ODX\DIAG-SERVICE structure.
        /// </summary>
        /// <param name="visited">The visited object.</param>
        public abstract void VisitDiagService(VDiagService visited);

        /// <summary>
        /// Visits a \ODX\SINGLE-ECU-JOB structure.
        /// </summary>
        /// <param name="visited">The visited object.</param>
        public abstract void VisitSingleEcuJob(VSingleEcuJob visited);

        /// <summary>
        /// General accept method for processing a single element of a 
        /// DIAG COMM PROXY list
        /// </summary>
        /// <param name="iDiagComm">Object to dispatch the visitor to.</param>
        public void DispatchDiagComm(VDiagComm iDiagComm)
        {
            // Double dispatch: the element's own Accept picks VisitDiagService or
            // VisitSingleEcuJob, so no type test is needed here.
            iDiagComm.Accept(this);
        }
    }
}
