/*
 * Base for the model's elements. It keeps the logical parent, physical parent, document root, ODX
 * tag, file info, comments and processing instructions. It also supplies default read handlers,
 * XPath building and change counting. Readers call the Handle* methods; the defaults return false
 * for scalar values but true for child elements, so subclasses override only the tags they know.
 * XPaths are built by walking physical parents up to the OT_Odx element, each level appending its
 * tag and an optional index predicate. OnChanged, which the model's setters call, advances this
 * element's revision and the root's.
 */
using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    using System;
    using System.Collections.Generic;

    using Vector.ODXToolset.ODX201EventPublisher;

    [Serializable()]
    public abstract class VOdxElement
    {
        public abstract void Accept(VOdxElementVisitor visitor);

        /// <summary>
        /// Advanced by OnChanged; only code in this assembly can set it directly.
        /// </summary>
        public uint RevisionNumber { get; internal set; }

        /// <summary>
        /// Copies the parent's file info but not its root, which subclasses set themselves. A null
        /// parent throws on the OdxFileInfo access.
        /// </summary>
        public VOdxElement(VOdxElement parent)
        {
            this.mParent = parent;
            this.mPhysicalParent = parent;
            this.mOdxTag = VOdxTagEnum.endOdxTagEnum;
            this.mOdxFileInfo = parent.OdxFileInfo;
        }

        /// <summary>
        /// For an element with no parent, such as the document root; the physical parent and root
        /// stay null.
        /// </summary>
        public VOdxElement(VOdxFileInfo iOdxFileInfo)
        {
            this.mParent = null;
            this.mPhysicalParent = null;
            this.mOdxTag = VOdxTagEnum.endOdxTagEnum;
            this.mOdxFileInfo = iOdxFileInfo;
        }
    	
        /// <summary>
        /// Copy constructor. Both parents become iParent, and comments and processing instructions
        /// are copied into new collections. Root and file info come from iParent, not from iRhs.
        /// After a copy, HasComments is true even if the source had no comments, and RevisionNumber
        /// starts at zero.
        /// </summary>
        public VOdxElement(VOdxElement iRhs, VOdxElement iParent)
        {
            this.mParent = iParent;
            this.mPhysicalParent = iParent;
            this.mComments = new List<string>();

            if (iRhs.mComments != null)
            {
                this.mComments.AddRange(iRhs.mComments);
            }

            this.mOdxTag = iRhs.GetOdxTag();
            
            // A null parent is tolerated for the root.
            if (null != iParent)
            {
                // With a null iParent the root stays unset.
                this.SetRootElement(iParent.GetRootElement());
            }

            this.mProcessingInstructionCollection = new VProcessingInstructionCollection();

            // ProcessingInstructions() creates an empty collection on the source if it had none,
            // so this loop never sees null.
            foreach (VProcessingInstruction lProcessingInstruction in iRhs.ProcessingInstructions().Collection())
            {
                this.mProcessingInstructionCollection.Add(new VProcessingInstruction(lProcessingInstruction));
            }

            // A null iParent leaves the file info null.
            this.mOdxFileInfo = iParent?.OdxFileInfo;
        }

        public VOdxTagEnum GetOdxTag()
        {
            return this.mOdxTag;
        }

        public void SetOdxTag(VOdxTagEnum iEnum)
        {
            this.mOdxTag = iEnum;
        }

        public VOdxElement GetParent()
        {
            return this.mParent;
        }

        /// <summary>
        /// Updates the root from the new parent but leaves the physical parent unchanged, so XPaths
        /// still follow the old physical parent.
        /// </summary>
        public void SetParent(VOdxElement parent)
        {
            this.mParent = parent;

            if (null != parent)
            {
                this.SetRootElement(parent.GetRootElement());
            }
        }

        #region COMMENTS FUNCTIONS
        /// <summary>
        /// True once a list exists, even if it is empty.
        /// </summary>
        public bool HasComments()
        {
            return this.mComments != null;
        }

        public void AddComment(string iComment)
        {
            if (!this.HasComments())
            {
                this.mComments = new List<string>();
            }

            this.mComments.Add(iComment);
        }

        public List<string> GetComments()
        {
            return this.mComments;
        }

        #endregion
    
        /// <summary>
        /// Creates the collection lazily, so callers never get null. HasProcessingInstructions
        /// stays false until this method or AddProcessingInstruction has run.
        /// </summary>
        public VProcessingInstructionCollection ProcessingInstructions()
        {
            if (null == this.mProcessingInstructionCollection)
            {
                this.mProcessingInstructionCollection = new VProcessingInstructionCollection();
            }

            return this.mProcessingInstructionCollection;
        }
    
        public VOdx GetRootElement()
        {
            return mOdxRootElement;
        }

        public void SetRootElement(VOdx iRootElement)
        {
            this.mOdxRootElement = iRootElement;
        }

        #region ODX Read Functions

        /// <summary>
        /// Defaults to true, so an element that does not override this reports any child as
        /// handled. The overrides shown return false for tags they do not know.
        /// </summary>
        public virtual bool HandleTag(VOdxTagEnum odxTagEnum, VOdxElement odxElement)
        {
            return true;
        }

        /// <summary>
        /// Scalar handlers default to false, meaning the value was not consumed.
        /// </summary>
        public virtual bool HandleString(VOdxTagEnum odxTagEnum, string iValue)
        {
            return false;
        }

        public virtual bool HandleByte(VOdxTagEnum odxTagEnum, byte iValue)
        {
            return false;
        }

        public virtual bool HandleUInt(VOdxTagEnum odxTagEnum, uint iValue)
        {
            return false;
        }

        public virtual bool HandleDouble(VOdxTagEnum odxTagEnum, double iValue)
        {
            return false;
        }

        public virtual bool HandleBool(VOdxTagEnum odxTagEnum, bool iValue)
        {
            return false;
        }

        public virtual bool HandleInt(VOdxTagEnum odxTagEnum, int iValue)
        {
            return false;
        }

        public virtual bool HandleDateTime(VOdxTagEnum odxTagEnum, DateTime iValue)
        {
            return false;
        }

        public virtual bool HandleByteStream(VOdxTagEnum odxTagEnum, VByteStream iValue)
        {
            return false;
        }
        #endregion

        #region FUNCTIONS about XPaths

        /// <summary>
        /// Default algorithm for generating the xpath for this object.
        /// This function is overridded by objects that need special xpath generation
        /// Examples: sub-objects that originate from a flat list in ODX 
        /// AND objects whose physical parents are only set on ODX STORE but not on ODX 
        /// LOAD (because we don't want to duplicate the physical parent function).
        /// </summary>
        /// <param name="type">Type of the XPath to generate.</param>
        /// <returns>The generated XPath as a string.</returns>
        public virtual string GetXPath(VXPathType type)
        {
            string myXPath = "";
            // myXPath serves as the initially empty index slot, and this element passes itself as
            // the caller.
            return this.GetInternalXPath(this, ref myXPath, type);
        }

        /// <summary>
        /// This function is used internally only to generate an XPath.
        /// </summary>
        public virtual string GetInternalXPath(VOdxElement callerElement, ref string index, VXPathType type)
        {
            // Recursive: each element gets its physical parent's path and appends its own tag. If
            // the parent wrote an index, it becomes a predicate; for example, a parent path of
            // ODX/A with index 2 gives ODX/A/TAG[2].
            string myXPath = "";

            // Only the element tagged OT_Odx ends the walk, and its segment has no leading slash.
            // A non-root element with no physical parent throws at the parent call.
            if (GetOdxTag() != VOdxTagEnum.OT_Odx)
            {
                // This object is not the root object.

                // Ask the parent object for its xpath and append the child XML tag.
                myXPath += GetPhysicalParent().GetInternalXPath(this, ref index, type);
                if (index != "")
                {
                    myXPath += "/" + GetXmlTag();
                    myXPath += "[";
                    myXPath += index;
                    myXPath += "]";
                    // Cleared so the element that called this one does not reuse the predicate for
                    // its own segment.
                    index = "";
                    return myXPath;
                }
                else
                {
                    return myXPath + "/" + GetXmlTag();
                }
            }
            else
            {
                // This object is the root object.
                return myXPath + GetXmlTag();
            }
        }

        /// <summary>
        /// Virtual, so subclasses whose physical placement differs from the stored field can report
        /// another parent.
        /// </summary>
        public virtual VOdxElement GetPhysicalParent()
        {
            return mPhysicalParent;
        }

        public virtual void SetPhysicalParent(VOdxElement odxElement)
        {
            this.mPhysicalParent = odxElement;
        }

        /// <summary>
        /// Determine the XML tag from the ODX tag of this element.
        /// </summary>
        public virtual string GetXmlTag()
        {
            // Maps the ODX tag to text. Classes such as VFilter and VPhysSegment override this
            // with a fixed name.
            return VOdxTagEnumMapper.EnumToChar(GetOdxTag());
        }

        public virtual VOdxFileInfo OdxFileInfo
        {
            get { return mOdxFileInfo; }
            set { mOdxFileInfo = value; }
        }

        #endregion

        #region FUNCTIONS about Processing Instructions
        public void AddProcessingInstruction(VProcessingInstruction pi)
        {
            if (!this.HasProcessingInstructions())
            {
                this.mProcessingInstructionCollection = new VProcessingInstructionCollection();
            }

            this.mProcessingInstructionCollection.Add(pi);
        }

        public bool HasProcessingInstructions()
        {
            return mProcessingInstructionCollection != null;
        }
        #endregion

        #region protected Helper Methods
        /// <summary>
        /// False when there is no root, so elements not yet attached to a document skip ID-map
        /// work.
        /// </summary>
        public bool IsInEditMode
        {
            get { return GetRootElement() != null && GetRootElement().ModelMode == VOdx.VModelMode.MM_EditMode; }
        }

        protected void InvokeIdRefMapAdderAndLinkResolver(VOdxElement element)
        {
            // IDs are added to the root's map before the link resolver runs over the same element,
            // so the resolver can see the IDs this element just contributed.
            element.Accept(new IdRefMapAdder(GetRootElement()));
            element.Accept(new OdxlinkResolver(GetRootElement()));
        }
        #endregion

        #region protected Members
        protected VOdxTagEnum mOdxTag;
        /// <summary>
        /// Parent, physical parent, root and file info are marked NonSerialized, so they are null
        /// after deserialization until set again. Tag, comments and processing instructions are
        /// serialized.
        /// </summary>
        [NonSerialized]
        private VOdxElement mParent;
        private List<string> mComments;
        [NonSerialized]
        private VOdxElement mPhysicalParent;
        private VProcessingInstructionCollection mProcessingInstructionCollection;
        [NonSerialized]
        protected VOdx mOdxRootElement;
        [NonSerialized]
        protected VOdxFileInfo mOdxFileInfo;
        #endregion

        /// <summary>
        /// Bumps this element's counter and, when a root exists and is a different object, the
        /// root's counter too; intermediate ancestors are not touched. For example, one setter call
        /// on an access level raises its revision from 0 to 1 and the root's by one. The counters
        /// are uint and wrap after 4294967295 in an unchecked context.
        /// </summary>
        public void OnChanged()
        {
			++RevisionNumber;

            // Also raise the revision of the root element when this is a sub-element.
			if ((null != GetRootElement()) && (GetRootElement() != this))
            {
                // there is a root, but this is inside of it...
				++GetRootElement().RevisionNumber;
            }
        }
    }
}
