using System;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands {
    /// <summary>
    /// Sets a StringCollection to a given node's Qualified attributes or to a given TeamMember node.
    /// </summary>
    public class CmdSetStringCollection : Command {


        /// <summary>
        /// Clone of the roles, taken in Execute before the copy. Undo copies it back.
        /// </summary>
        private VStringCollection mOldStringCollection;
        /// <summary>
        /// The new StringCollection for the ParentElement.
        /// </summary>
        private readonly VStringCollection mNewStringCollection;

        private readonly VQualified mParent;

        /// <summary>
        /// Creates a new Instance of this type.
        /// </summary>
        /// <param name="iParent">The parent element to be written.</param>
        /// <param name="iNewStringCollection">The new StringCollection to set to the given parent node's Qualified attributes.</param>
        /// <param name="iImpacts">The (possible) impact of the element in the file tree.</param>
        public CmdSetStringCollection(VQualified iParent,
                                      VStringCollection iNewStringCollection,
                                      ModelCategory iImpacts)
            : base(iParent, iImpacts) {
            mParent = iParent;
            mNewStringCollection = iNewStringCollection;
        }

        /// <summary>
        /// Executes this command: Sets a StringCollection to a target node's Qualified attributes or to a target TeamMember node.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Execute() {
            // Only these two types hold roles. The clone is taken before copying because the copy
            // clears the live roles, and taking the backup afterwards would capture the new
            // content instead.
            if (mParent is VCompanyData) {
                var nodes = (VCompanyData)mParent;
                mOldStringCollection = nodes.Roles().Clone(mParent);
                CopyStringCollection2Parent(mNewStringCollection);
            }
            else if (mParent is VTeamMember) {
                var nodes = (VTeamMember)mParent;
                mOldStringCollection = nodes.Roles().Clone(mParent);
                CopyStringCollection2Parent(mNewStringCollection);
            }
            else {
                // Other parent types fail without any change.
                return false;
            }

            InitializeComment();

            return true;
        }

        /// <summary>
        /// Undoes this command: Sets the previous StringCollection back.
        /// </summary>
        /// <returns>If successful -> true, else -> false.</returns>
        public override bool Undo() {
            //Put complete content of the backup VStringCollection into the parent.
            //This shall erase all new Strings and recover any changed values
            CopyStringCollection2Parent(mOldStringCollection);

            return true;
        }

        /// <summary>
        /// (re)Initializes the localized name of this command
        /// </summary>
        public override void InitializeCommandName() {
            CommandName = "Changing a String Collection";
        }

        /// <summary>
        /// (re-)Initializes the command comment.
        /// </summary>
        public override void InitializeComment() {
            Comment = "";
        }

        /// <summary>
        /// Copies all items of a given VStringCollection to the roles of the parent element.
        /// </summary>
        /// <param name="sourceStringCollection">An (maybe empty) source VStringCollection.</param>
        private void CopyStringCollection2Parent(VStringCollection sourceStringCollection) {
            // The roles are cleared first so they end up exactly equal to the source. A parent of
            // any other type is left untouched.
            if (mParent is VCompanyData) {
                var nodes = (VCompanyData)mParent;
                nodes.Roles().Clear();
                // The source must not be null, since enumerating null throws.
                foreach (string xRole in sourceStringCollection) {
                    nodes.Roles().Add(xRole);
                }
            }
            else if (mParent is VTeamMember) {
                var nodes = (VTeamMember)mParent;
                nodes.Roles().Clear();
                foreach (string xRole in sourceStringCollection) {
                    nodes.Roles().Add(xRole);
                }
            }
        }
    }
}
