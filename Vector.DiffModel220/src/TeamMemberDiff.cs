/*
 * Describes how two team member records differ, with one child diff per field: roles as a string
 * collection, and the contact and identity fields as string diffs. Each field is looked up by its
 * own key in the shared property store, so a getter returns null until a matching entry has been
 * set. Left and Right cast the stored model objects back to team members. The visitor overloads
 * route either to the diff itself or to one side.
 */
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
{
	public class TeamMemberDiff : QualifiedDiff, IDiffElement
	{
		public StringCollectionDiff Roles
		{
			get
			{
				// A null store, a missing key and a wrong entry type all end in a null result
				// rather than an exception.
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Roles", out retVal);
				}
				return retVal as StringCollectionDiff;
			}
			set
			{
				// The key string must match the one the getter reads, or the getter keeps
				// returning null.
				mProperties["Roles"] = value;
			}
		}
		
		public PrimitiveTypeDiff<string> Department
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Department", out retVal);
				}
				// Department and every string field below it follow the same pattern, each using
				// its property name as the key.
				return retVal as PrimitiveTypeDiff<string>;
			}
			set
			{
				mProperties["Department"] = value;
			}
		}
		
		public PrimitiveTypeDiff<string> Address
		{
			get
			{
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Address", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Zip", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("City", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Phone", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Fax", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Email", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Id", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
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
				IDiffElement retVal = null;
				if (mProperties != null)
				{
					mProperties.TryGetValue("Oid", out retVal);
				}
				return retVal as PrimitiveTypeDiff<string>;
			}
			set
			{
				mProperties["Oid"] = value;
			}
		}
		
		public Vector.ODXToolset.ODX220Model.VTeamMember Left
		{
			get
			{
				// Yields null when the stored left object is not a VTeamMember, including when it
				// is null.
				return mLeft as Vector.ODXToolset.ODX220Model.VTeamMember;
			}
			
			set
			{
				mLeft = value;
			}
		}
			
		public Vector.ODXToolset.ODX220Model.VTeamMember Right
		{
			get
			{
				return mRight as Vector.ODXToolset.ODX220Model.VTeamMember;
			}
			
			set
			{
				mRight = value;
			}
		}
		
		public TeamMemberDiff(Vector.ODXToolset.ODX220Model.VTeamMember left, Vector.ODXToolset.ODX220Model.VTeamMember right, DiffResult result) : base(left, right, result)
		{
		}
		
		/// <summary>
		/// Two-sided form that leaves the result as Unknown.
		/// </summary>
		public TeamMemberDiff(Vector.ODXToolset.ODX220Model.VTeamMember left, Vector.ODXToolset.ODX220Model.VTeamMember right) : this(left, right, DiffResult.Unknown)
		{
		}
		
		/// <summary>
		/// Parameterless form builds an empty diff with both sides null and the result Unknown.
		/// </summary>
		private TeamMemberDiff() : this(null, null, DiffResult.Unknown)
		{
		}
		
		public override void Accept(OdxDiffModelVisitor visitor)
		{
			visitor.VisitTeamMember(this);
		}
		
		public override void Accept(VOdxElementVisitor visitor)
		{
			// When the result is Added the right member is visited, and otherwise the left one is,
			// even if it is null.
			if (Result == DiffResult.Added)
			{
				visitor.VisitTeamMember(Right);
			}
			else
			{
				visitor.VisitTeamMember(Left);
			}
		}
	}
}
