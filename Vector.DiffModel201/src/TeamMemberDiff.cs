/*
 * Collects per-field comparisons for one team member: a StringCollectionDiff for Roles and string
 * PrimitiveTypeDiff entries for department, contact details, Id and Oid. Every field is an entry
 * of the inherited mProperties map addressed by a string key equal to the property name, so the
 * getter and setter of each field must keep the same literal. The compared VTeamMember objects sit
 * in the inherited mLeft and mRight fields, and the Accept overloads route a visitor either to
 * this diff or to the member chosen by Result.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
    public class TeamMemberDiff : QualifiedDiff
    {
        /// <summary>
        /// Roles is the only collection-valued field here; it reads back null unless a
        /// StringCollectionDiff is stored under Roles.
        /// </summary>
        public StringCollectionDiff Roles
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Roles", out ch);
                return ch as StringCollectionDiff;
            }
            set
            {
                mProperties["Roles"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Department
        {
            get
            {
                // A field with no stored entry reads as null, not as an empty PrimitiveTypeDiff,
                // so check each result before dereferencing it.
                IDiffElement ch = null;
                mProperties?.TryGetValue("Department", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                // Indexer assignment adds the entry when absent and overwrites it when present, so
                // setting a field twice keeps only the last value; assigning null stores a null
                // entry that the getter also returns as null.
                mProperties["Department"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Address
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Address", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Address"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Zip
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Zip", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Zip"] = value;
            }
        }

        public PrimitiveTypeDiff<string> City
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("City", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["City"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Phone
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Phone", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Phone"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Fax
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Fax", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Fax"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Email
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Email", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Email"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Id
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Id", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Id"] = value;
            }
        }

        public PrimitiveTypeDiff<string> Oid
        {
            get
            {
                IDiffElement ch = null;
                mProperties?.TryGetValue("Oid", out ch);
                return ch as PrimitiveTypeDiff<string>;
            }
            set
            {
                mProperties["Oid"] = value;
            }
        }

        public VTeamMember Left
        {
            get
            {
                // The as cast makes this null both when no left object is set and when the stored
                // object has another type.
                return mLeft as VTeamMember;
            }
            set
            {
                mLeft = value;
            }
        }

        public VTeamMember Right
        {
            get
            {
                return mRight as VTeamMember;
            }
            set
            {
                mRight = value;
            }
        }


        /// <summary>
        /// Hands both members and the result to QualifiedDiff; the two-argument and parameterless
        /// constructors reach it with DiffResult.Unknown, the parameterless one also with null
        /// members.
        /// </summary>
        public TeamMemberDiff(VTeamMember left, VTeamMember right, DiffResult result) 
            : base(left, right, result)
        {

        }

        public TeamMemberDiff(VTeamMember left, VTeamMember right) 
            : this(left, right, DiffResult.Unknown)
        {

        }

        private TeamMemberDiff() 
            : this(null, null, DiffResult.Unknown)
        {

        }

        public override void Accept(OdxDiffModelVisitor visitor)
        {
            visitor.VisitTeamMember(this);
        }

        public override void Accept(VOdxElementVisitor visitor)
        {
            // For an Added result the visitor receives Right; for any other result it receives
            // Left, which can be null if none was given.
            if (Result == DiffResult.Added)
                visitor.VisitTeamMember(Right);
            else
                visitor.VisitTeamMember(Left);
        }
    }
}
