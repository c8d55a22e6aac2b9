/*
 * Compares two single processing instructions, recording their Name and Content as string leaf
 * diffs in a property dictionary. Unlike the collection diffs, the constructor creates only an
 * empty dictionary, so Name and Content stay null until the comparing code assigns them. CleanUp
 * discards the dictionary for an Identical result and otherwise asks each stored child to clean
 * itself. Accept forwards to the diff-model visitor, while the ODX element visitor gets nothing.
 */
using System.Collections.Generic;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
    public class ProcessingInstructionDiff : IDiffElement
    {
        protected Vector.ODXToolset.ODX220Model.VProcessingInstruction mLeft;
        protected Vector.ODXToolset.ODX220Model.VProcessingInstruction mRight;
        protected DiffResult mResult;
        /// <summary>
        /// Holds the "Content" and "Name" leaf diffs; the typed properties are views over these
        /// keys.
        /// </summary>
        protected Dictionary<string, IDiffElement> mProperties;        
        public Dictionary<string, IDiffElement> Properties
        {
            get
            {
                return this.mProperties;
            }
            set
            {
                this.mProperties = value;
            }
        }

        public Vector.ODXToolset.ODX220Model.VProcessingInstruction Left
        {
            get
            {
                return this.mLeft;
            }
            set
            {
                this.mLeft = value;
            }
        }

        public Vector.ODXToolset.ODX220Model.VProcessingInstruction Right
        {
            get
            {
                return this.mRight;
            }
            set
            {
                this.mRight = value;
            }
        }

        public DiffResult Result
        {
            get
            {
                return this.mResult;
            }
            set
            {
                this.mResult = value;
            }
        }


        /// <summary>
        /// For a non-Identical result the loop cleans every child, so each stored value must be a
        /// non-null IDiffElement.
        /// </summary>
        public void CleanUp()
        {
            if (this.mResult == DiffResult.Identical)
            {
                this.mProperties = null;
                return;
            }

            foreach (var item in this.mProperties)
            {
                item.Value.CleanUp();
            }
        }
        
        /// <summary>
        /// A getter miss, a wrong stored type, or a dictionary cleared by CleanUp all give null.
        /// </summary>
        public PrimitiveTypeDiff<string> Content
        {
            get
            {
                IDiffElement storage = null;

                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Content", out storage);
                }

                return storage as PrimitiveTypeDiff<string>;
            }
            // The setter indexes the dictionary directly, so it needs the dictionary that the
            // constructor creates and that CleanUp has not yet cleared.
            set { this.mProperties["Content"] = value; }
        }

        public PrimitiveTypeDiff<string> Name
        {
            get
            {
                IDiffElement storage = null;

                if (this.mProperties != null)
                {
                    this.mProperties.TryGetValue("Name", out storage);
                }

                return storage as PrimitiveTypeDiff<string>;
            }
            set { this.mProperties["Name"] = value; }
        }

        /// <summary>
        /// No child entries are pre-created here; the caller adds Name and Content after comparing
        /// the two instructions.
        /// </summary>
        public ProcessingInstructionDiff(VProcessingInstruction left, VProcessingInstruction right, DiffResult result)
        {
            this.mLeft = left;
            this.mRight = right;
            this.mResult = result;
            this.mProperties = new Dictionary<string, IDiffElement>();
        }

        public ProcessingInstructionDiff(VProcessingInstruction left, VProcessingInstruction right)
            : this(left, right, DiffResult.Unknown)
        {
        }

        /// <summary>
        /// Yields an Unknown diff with both sides null and an empty dictionary.
        /// </summary>
        private ProcessingInstructionDiff()
            : this(null, null, DiffResult.Unknown)
        {
        }

        public void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitProcessingInstruction(this);
        }

        public void Accept(VOdxElementVisitor visitor)
        {
        }
    }
}
