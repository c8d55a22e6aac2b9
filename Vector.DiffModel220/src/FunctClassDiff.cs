/*
 * Compares a left and a right VFunctClass. It holds diffs for its admin data and its two
 * string-valued properties, Id and Oid, in the inherited mProperties map, keyed by property name.
 * Id and Oid are both PrimitiveTypeDiff<string>, so only their key strings tell them apart. Left
 * and Right give typed access to the inherited mLeft and mRight fields. The Accept overloads visit
 * either this diff or one compared VFunctClass, with Result choosing which one.
 */
using System;

namespace Vector.DiffModel220
{
    public class FunctClassDiff : QualifiedDiff, IDiffElement
    {       
        // -------------- local access properties/methods ------------------------------------------

        public Vector.DiffModel220.AdminDataDiff AdminData
        {
            get
            {
                // Null is returned when mProperties is null or when the "AdminData" entry is not
                // an AdminDataDiff.
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("AdminData", out element);
                }
                return element as AdminDataDiff;
            }

            set
            {
                // Requires a non-null mProperties, because the map is indexed without the getter's
                // check.
                mProperties["AdminData"] = value;
            }
        }       

        public Vector.DiffModel220.PrimitiveTypeDiff<System.String> Id
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    // "Id" and "Oid" map to the same type, so a swapped key would still compile
                    // and would silently exchange the two values.
                    mProperties.TryGetValue("Id", out element);
                }
                // Any entry that is not a PrimitiveTypeDiff<string> comes back as null.
                return element as PrimitiveTypeDiff<System.String>;
            }

            set
            {
                mProperties["Id"] = value;
            }
        }       

        public Vector.DiffModel220.PrimitiveTypeDiff<System.String> Oid
        {
            get
            {
                IDiffElement element = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("Oid", out element);
                }
                return element as PrimitiveTypeDiff<System.String>;
            }

            set
            {
                // Writes under "Oid", which must stay distinct from "Id" in the getter and setter
                // above.
                mProperties["Oid"] = value;
            }
        }       

        // -------------- inherited access properties/methods -------------------------------------

        public new ODXToolset.ODX220Model.VFunctClass Left
        {
            get
            {
                // Returns null rather than throwing when mLeft is not a VFunctClass.
                return mLeft as ODXToolset.ODX220Model.VFunctClass;
            }

            set
            { 
                // Stores into the inherited field shared with the base Left property.
                mLeft = value;
            }
        }

        public new ODXToolset.ODX220Model.VFunctClass Right
        {
            get
            {
                return mRight as ODXToolset.ODX220Model.VFunctClass;
            }

            set
            { 
                mRight = value;
            }
        }
        
        // -------------- constructors -------------------------------------------------------------

        public FunctClassDiff (Vector.ODXToolset.ODX220Model.VFunctClass left, Vector.ODXToolset.ODX220Model.VFunctClass right, DiffResult result) : base (left, right, result)
        {
        }

        /// <summary>
        /// Defaults Result to Unknown, so element visiting will use Left.
        /// </summary>
        public FunctClassDiff (Vector.ODXToolset.ODX220Model.VFunctClass left, Vector.ODXToolset.ODX220Model.VFunctClass right) : this (left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Sets both sides to null and Result to Unknown.
        /// </summary>
        FunctClassDiff() : this(null as ODXToolset.ODX220Model.VFunctClass, null as ODXToolset.ODX220Model.VFunctClass, DiffResult.Unknown)
        {
        }

        // -------------- overrides ----------------------------------------------------------------

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            // The visitor's VisitFunctClass overload for diffs receives this object.
            visitor.VisitFunctClass(this);
        }

        public override void Accept(ODXToolset.ODX220Model.VOdxElementVisitor visitor)
        {
            // Added is the one result that visits Right, and every other result, Unknown included,
            // visits Left.
            if (this.Result == DiffResult.Added)
            {
                visitor.VisitFunctClass(Right);
                return;
            }
            // Left may be null here, for example when the diff came from the parameterless
            // constructor.
            visitor.VisitFunctClass(Left);
        }
    }
}
