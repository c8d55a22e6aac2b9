using System;
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Per-file metadata for one loaded document; an instance whose file name equals the sentinel
    /// ROOT_FILEINFONAME counts as empty.
    /// </summary>
    [Serializable]
    public class VOdxFileInfo
    {
        #region Implementation

        /// <summary>
        /// Sentinel file name used by the default constructor; IsEmpty compares against it, so a
        /// real file must never carry this exact name.
        /// </summary>
        private const string ROOT_FILEINFONAME = "<FILENAME>";

        /// <summary>
        /// The filename(complete path) of the containing file
        /// </summary>
        private string mFileName;

        /// <summary>
        /// Determines whether the file is flagged as read-only
        /// </summary>
        private bool mReadOnly;

        /// <summary>
        /// The file's modification time. Only available if the file is currently loaded.
        /// </summary>
        private DateTime mModificationDate;

        /// <summary>
        /// Determines whether the file has unsaved modifications.
        /// </summary>
        private bool mIsModified;

        /// <summary>
        /// Collection on processinginstructions
        /// </summary>
        private VProcessingInstructionCollection mProcessingInstructionCollection = new VProcessingInstructionCollection();

        /// <summary>
        /// List of comments (only when loaded in extended mode)
        /// </summary>
        private List<String> mComments = new List<string>();

        #endregion

        #region Construction and Destruction

        /// <summary>
        /// Builds the empty (default) info: sentinel name, not read-only, not modified, and
        /// DateTime.MinValue as modification time.
        /// </summary>
        public VOdxFileInfo()
        {
            mFileName = ROOT_FILEINFONAME;
            mReadOnly = false;
            mModificationDate = new DateTime();
            mIsModified = false;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileName">The filename(complete path) of the containing file</param>
        /// <param name="readOnly">Determines whether the file is flagged as read-only</param>
        /// <param name="modificationDate">The file's modification time</param>
        public VOdxFileInfo(string fileName, bool readOnly, DateTime modificationDate)
        {
            mFileName = fileName;
            mReadOnly = readOnly;
            mModificationDate = modificationDate;
            // A freshly described file always starts without unsaved modifications, whatever the
            // caller passes.
            mIsModified = false;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        public VOdxFileInfo(VOdxFileInfo iRhs)
        {
            // Throws NullReferenceException if the source file name is null, so only copy
            // instances whose name was set.
            mFileName = iRhs.mFileName.ToString();
            mReadOnly = iRhs.mReadOnly;
            mIsModified = iRhs.mIsModified;
            if (iRhs.mComments != null)
            {
                mComments = new List<string>(iRhs.mComments);
            }
            if (iRhs.mProcessingInstructionCollection != null)
            {
                foreach (VProcessingInstruction lProcessingInstruction in iRhs.mProcessingInstructionCollection)
                {
                    mProcessingInstructionCollection.Add(new VProcessingInstruction(lProcessingInstruction));
                }
            }
            // Rebuilt from its components, so sub-second precision and the DateTimeKind of the
            // source are dropped in the copy.
            mModificationDate = new DateTime(iRhs.ModificationDate.Year,
                                             iRhs.ModificationDate.Month,
                                             iRhs.ModificationDate.Day,
                                             iRhs.ModificationDate.Hour,
                                             iRhs.ModificationDate.Minute,
                                             iRhs.ModificationDate.Second);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The filename (complete path) of the containing file.
        /// </summary>
        public string FileName
        {
            get { return mFileName; }

            set { mFileName = value; }
        }

        /// <summary>
        /// Determines whether the file is flagged as read-only.
        /// </summary>
        public bool IsReadOnly
        {
            get { return mReadOnly; }

            set { mReadOnly = value; }
        }

        /// <summary>
        /// The file's modification time. Only available if the file is currently loaded.
        /// </summary>
        public DateTime ModificationDate
        {
            get { return mModificationDate; }

            set { mModificationDate = value; }
        }

        /// <summary>
        /// Determines whether the file has unsaved modifications.
        /// </summary>
        public bool IsModified
        {
            get { return mIsModified; }

            set { mIsModified = value; }
        }

        /// <summary>
        /// List of processing instructions in the document prolog.
        /// </summary>
        public VProcessingInstructionCollection ProcessingInstructionCollection
        {
            get { return mProcessingInstructionCollection; }

            set { mProcessingInstructionCollection = value; }
        }

        /// <summary>
        /// Access to list of comments.
        /// </summary>
        public List<string> CommentList
        {
            get
            {
                return mComments;
            }

            // Replacing the list makes HasComments read the new list; assigning null makes
            // HasComments throw.
            set
            {
                mComments = value;
            }
        }

        /// <summary>
        /// Determines whether the document contains any XML comments.
        /// </summary>
        public bool HasComments()
        {
            // True once the list holds at least one entry, even if that entry is an empty string.
            if (mComments.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Determines whether the fileinfo is empty (default).
        /// </summary>
        public bool IsEmpty
        {
            // Ordinal, case-sensitive comparison with the sentinel; throws if FileName was set to
            // null.
            get { return mFileName.Equals(ROOT_FILEINFONAME); }
        }
        #endregion
    }
}
