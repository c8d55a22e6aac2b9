/*
 * Abstract base for field diffs, holding the two members the field kinds share: a diff of the
 * basic-structure or env-data-desc link choice, and a visibility flag diff. It re-types Left and
 * Right as VField, and its subclasses hide these again with narrower element types. It declares no
 * Accept overrides of its own.
 */
using System;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public abstract class FieldDiff : ComplexDopDiff, IDiffElement
	{
        public IBasicStructureLinkEnvDataDescLinkChoiceDiff BasicStructureLinkEnvDataDescLinkChoice
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("BasicStructureLinkEnvDataDescLinkChoice", out ret);
                }
                // Typed by an interface, so any diff implementing
                // IBasicStructureLinkEnvDataDescLinkChoiceDiff may be stored under this key.
                return ret as IBasicStructureLinkEnvDataDescLinkChoiceDiff;
            }
            set
            {
                mProperties["BasicStructureLinkEnvDataDescLinkChoice"] = value;
            }
        }

        public PrimitiveTypeDiff<bool> IsVisible
        {
            get
            {
                IDiffElement ret = null;
                if (mProperties != null)
                {
                    mProperties.TryGetValue("IsVisible", out ret);
                }
                return ret as PrimitiveTypeDiff<System.Boolean>;
            }
            set
            {
                mProperties["IsVisible"] = value;
            }
        }



        new public VField Left
        {
            get
            {
                return mLeft as VField;
            }
            set
            {
                mLeft = value;
            }
        }


        new public VField Right
        {
            get
            {
                return mRight as VField;
            }
            set
            {
                mRight = value;
            }
        }

        #region Constructor

        public FieldDiff(VField left, VField right, DiffResult result)
            : base(left, right, result)
        {
        }

        public FieldDiff(VField left, VField right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Private in an abstract class, so subclasses cannot chain to it and must use one of the
        /// two public constructors.
        /// </summary>
        FieldDiff()
            : this(null, null)
        {
        }

        #endregion

    }
}
