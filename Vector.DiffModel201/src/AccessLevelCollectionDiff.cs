/*
 * Holds the diff of two access-level collections. The inherited fields keep the left and right
 * collections, and the per-item child diffs are kept in a DiffList stored under the
 * "AccessLevelCollection" key of the inherited property dictionary. The constructor sizes that
 * list from the larger collection, and the two Accept overloads either walk the diff itself or
 * pass one side's collection to an element visitor.
 */
namespace Vector.DiffModel201 
{
   using System;
   using Vector.ODXToolset.ODX201Model;

   /// <summary>
   /// Represents the difference between two collections of access levels.
   /// </summary>
   public class AccessLevelCollectionDiff : OdxElementDiff, IDiffElement
   {
      #region Property accessors (DiffModel)

      public DiffList<OdxElementDiff> AccessLevel
      {
         get
         {
            // Returns null when the dictionary has been cleared (CleanUp nulls it for Identical
            // results), when the key is absent, or when the stored value is not a
            // DiffList<OdxElementDiff>.
            IDiffElement obj = null;
            if (mProperties != null)
            {
               mProperties.TryGetValue("AccessLevelCollection", out obj);
            }

            return obj as DiffList<OdxElementDiff>;
         }
         set
         {
            mProperties["AccessLevelCollection"] = value;
         }
      }
      #endregion

      #region Property accessors (ODX)
      public VAccessLevelCollection Left
      {
         get { return mLeft as VAccessLevelCollection; }
         set { mLeft = value; }
      }

      public VAccessLevelCollection Right
      {
         get { return mRight as VAccessLevelCollection; }
         set { mRight = value; }
      }
      #endregion

      #region Constructors
      public AccessLevelCollectionDiff([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "Namespace defined by Example Corp coding conventions")] VAccessLevelCollection left, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "Namespace defined by Example Corp coding conventions")] VAccessLevelCollection right, DiffResult result)
         : base(left, right, result)
      {
         // Stays 0 when both sides are null. For example, a left collection of 3 and a right
         // collection of 5 give 5, and left only with 3 gives 3.
         int maxLength = 0;

         if (left != null)
         {
            if (right != null)
            {
               maxLength = Math.Max(left.Count(), right.Count());
            }
            else
            {
               maxLength = left.Count();
            }
         }
         else if (right != null)
         {
            maxLength = right.Count();
         }

         // The base constructor has already created mProperties, so this entry exists on every
         // instance built through this constructor.
         mProperties["AccessLevelCollection"] = new DiffList<OdxElementDiff>(maxLength);
      }


      public AccessLevelCollectionDiff([System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "Namespace defined by Example Corp coding conventions")] VAccessLevelCollection left, [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes", Justification = "Namespace defined by Example Corp coding conventions")] VAccessLevelCollection right)
         : this(left, right, DiffResult.Unknown)
      { }


      /// <summary>
      /// The casts pick the VAccessLevelCollection overload, which creates an empty list of size 0.
      /// </summary>
      private AccessLevelCollectionDiff()
         : this((VAccessLevelCollection)null, (VAccessLevelCollection)null, DiffResult.Unknown)
      { }
      #endregion

      #region Visitor pattern 
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitAccessLevelCollection(this);
      }

      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added means only the right collection exists, so Right is visited. Every other result
         // visits Left.
         if (Result == DiffResult.Added)
         {
            visitor.VisitAccessLevelCollection(Right);
         }
         else
         {
            visitor.VisitAccessLevelCollection(Left);
         }
      }
      #endregion
   }
}
