using System;
using System.Collections.Generic;
using System.Linq;
using Vector.ODXToolset.ODX220Model;

namespace Vector.DiffModel220
 {

   /// <summary>
   ///  The difference class for VLibraryLinkCollection
   /// </summary>
   public class LibraryLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
      ///<summary>
      /// List of diffs on collection of LibraryLink
      ///</summary>

      public DiffList<OdxElementDiff> LibraryLink
      {
         get
         {
            // The getter returns null when there is no property table, when the key is absent, or
            // when the stored value is not a DiffList<OdxElementDiff>. Callers must handle null.
            IDiffElement t = null;
            if (this.mProperties != null)
            {
               this.mProperties.TryGetValue("LibraryLinkCollection", out t);
            }
            return t as DiffList<OdxElementDiff>;
         }
         // The setter writes through the indexer, so it replaces any earlier list under this key.
         // It relies on mProperties being non-null, which holds after any constructor here has
         // run.
         set { this.mProperties["LibraryLinkCollection"] = value; }
      }

      ///<summary>
      /// Left side of the comparison
      ///</summary>
      public VLibraryLinkCollection Left
      {
         // The getter returns null both when no left side was given and when the stored object is
         // of another type.
         get { return this.mLeft as VLibraryLinkCollection; }
         set { this.mLeft = value; }
      }

      ///<summary>
      /// Right side of the comparison
      ///</summary>
      public VLibraryLinkCollection Right
      {
         get { return this.mRight as VLibraryLinkCollection; }
         set { this.mRight = value; }
      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left side of the comparison </param>
      /// <param name="right">the right side of the comparison</param>
      /// <param name="result"> the difference result</param>

      public LibraryLinkCollectionDiff(VLibraryLinkCollection left, VLibraryLinkCollection right, DiffResult result)
         : base(left, right, result)
      {
         // The list capacity is the size of the larger side, because each element of either
         // collection can produce at most one entry. For example, 3 links on the left and 5 on the
         // right give a capacity of 5. One null side gives the other side's count, and two null
         // sides give 0.
         int max = 0;
         if (null != left)
         {
            if (null != right)
               max = Math.Max(left.Count(), right.Count());
            else
               max = left.Count();
         }
         else
         {
            if (null != right)
               max = right.Count();
         }
         // This key must match the one used by the LibraryLink getter and setter. If the key
         // differs, the getter finds nothing and returns null.
         this.mProperties["LibraryLinkCollection"] = new DiffList<OdxElementDiff>(max);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitLibraryLinkCollection(this);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added means the element exists only on the right, so the right collection is the one to
         // visit. Every other result, including Unknown, visits the left side, which is null for
         // an element given only a right side.
         if (this.Result == DiffResult.Added)
         {
            visitor.VisitLibraryLinkCollection(this.Right);
            return;
         }
         // Left may be null here when the diff was built without a left collection, and the
         // visitor receives that null.
         visitor.VisitLibraryLinkCollection(this.Left);

      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left content</param>
      /// <param name="right">the right content</param>

      public LibraryLinkCollectionDiff(VLibraryLinkCollection left, VLibraryLinkCollection right)
         : this(left, right, DiffResult.Unknown) { }

      ///<summary>
      ///constructor
      ///</summary>

      private LibraryLinkCollectionDiff() : this(null, null, DiffResult.Unknown) { }

   }

   /// <summary>
   ///  The difference class for VLinkComparamRefCollection
   /// </summary>
   public class LinkComparamRefCollectionDiff : OdxElementDiff, IDiffElement
    {
      ///<summary>
      /// List of diffs on collection of LinkComparamRef
      ///</summary>

      public DiffList<OdxElementDiff> LinkComparamRef
      {
         get
         {
            // The getter yields null if the table is missing, the key is absent, or the stored
            // value has a different list type.
            IDiffElement t = null;
            if (this.mProperties != null)
            {
               this.mProperties.TryGetValue("LinkComparamRefCollection", out t);
            }
            return t as DiffList<OdxElementDiff>;
         }
         set { this.mProperties["LinkComparamRefCollection"] = value; }
      }

      ///<summary>
      /// Left side of the comparison
      ///</summary>
      public VLinkComparamRefCollection Left
      {
         get { return this.mLeft as VLinkComparamRefCollection; }
         set { this.mLeft = value; }
      }

      ///<summary>
      /// Right side of the comparison
      ///</summary>
      public VLinkComparamRefCollection Right
      {
         get { return this.mRight as VLinkComparamRefCollection; }
         set { this.mRight = value; }
      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left side of the comparison </param>
      /// <param name="right">the right side of the comparison</param>
      /// <param name="result"> the difference result</param>

      public LinkComparamRefCollectionDiff(VLinkComparamRefCollection left, VLinkComparamRefCollection right, DiffResult result)
         : base(left, right, result)
      {
         // The capacity is the larger of the two counts; with a single side present it is that
         // side's count, and it is 0 when both are null. Count() walks the collections through
         // LINQ, so each side is enumerated once here.
         int max = 0;
         if (null != left)
         {
            if (null != right)
               max = Math.Max(left.Count(), right.Count());
            else
               max = left.Count();
         }
         else
         {
            if (null != right)
               max = right.Count();
         }
         // The key is shared with the LinkComparamRef property; all three places must use the same
         // string.
         this.mProperties["LinkComparamRefCollection"] = new DiffList<OdxElementDiff>(max);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitLinkComparamRefCollection(this);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         // For an Added result only the right collection exists. Any other result visits Left,
         // which is null if the diff was created without one.
         if (this.Result == DiffResult.Added)
         {
            visitor.VisitLinkComparamRefCollection(this.Right);
            return;
         }
         visitor.VisitLinkComparamRefCollection(this.Left);

      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left content</param>
      /// <param name="right">the right content</param>

      public LinkComparamRefCollectionDiff(VLinkComparamRefCollection left, VLinkComparamRefCollection right)
         : this(left, right, DiffResult.Unknown) { }

      ///<summary>
      ///constructor
      ///</summary>

      private LinkComparamRefCollectionDiff() : this(null, null, DiffResult.Unknown) { }

   }

   /// <summary>
   ///  The difference class for VLinkedDtcDopCollection
   /// </summary>
   public class LinkedDtcDopCollectionDiff : OdxElementDiff, IDiffElement
    {
      ///<summary>
      /// List of diffs on collection of LinkedDtcDop
      ///</summary>

      public DiffList<OdxElementDiff> LinkedDtcDop
      {
         get
         {
            // The getter returns null when nothing of type DiffList<OdxElementDiff> is stored
            // under the key.
            IDiffElement t = null;
            if (this.mProperties != null)
            {
               this.mProperties.TryGetValue("LinkedDtcDopCollection", out t);
            }
            return t as DiffList<OdxElementDiff>;
         }
         set { this.mProperties["LinkedDtcDopCollection"] = value; }
      }

      ///<summary>
      /// Left side of the comparison
      ///</summary>
      public VLinkedDtcDopCollection Left
      {
         get { return this.mLeft as VLinkedDtcDopCollection; }
         set { this.mLeft = value; }
      }

      ///<summary>
      /// Right side of the comparison
      ///</summary>
      public VLinkedDtcDopCollection Right
      {
         get { return this.mRight as VLinkedDtcDopCollection; }
         set { this.mRight = value; }
      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left side of the comparison </param>
      /// <param name="right">the right side of the comparison</param>
      /// <param name="result"> the difference result</param>

      public LinkedDtcDopCollectionDiff(VLinkedDtcDopCollection left, VLinkedDtcDopCollection right, DiffResult result)
         : base(left, right, result)
      {
         // Here too the capacity is the maximum of the side counts; for example, 0 on the left and
         // 4 on the right give 4.
         int max = 0;
         if (null != left)
         {
            if (null != right)
               max = Math.Max(left.Count(), right.Count());
            else
               max = left.Count();
         }
         else
         {
            if (null != right)
               max = right.Count();
         }
         // The key is shared with the LinkedDtcDop getter and setter.
         this.mProperties["LinkedDtcDopCollection"] = new DiffList<OdxElementDiff>(max);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitLinkedDtcDopCollection(this);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added visits the right collection; all other results visit the left one, which may be
         // null.
         if (this.Result == DiffResult.Added)
         {
            visitor.VisitLinkedDtcDopCollection(this.Right);
            return;
         }
         visitor.VisitLinkedDtcDopCollection(this.Left);

      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left content</param>
      /// <param name="right">the right content</param>

      public LinkedDtcDopCollectionDiff(VLinkedDtcDopCollection left, VLinkedDtcDopCollection right)
         : this(left, right, DiffResult.Unknown) { }

      ///<summary>
      ///constructor
      ///</summary>

      private LinkedDtcDopCollectionDiff() : this(null, null, DiffResult.Unknown) { }

   }

   /// <summary>
   ///  The difference class for VLogicalLinkCollection
   /// </summary>
   public class LogicalLinkCollectionDiff : OdxElementDiff, IDiffElement
    {
      ///<summary>
      /// List of diffs on collection of LogicalLink
      ///</summary>

      public DiffList<OdxElementDiff> LogicalLink
      {
         get
         {
            // The getter returns null if the property table is missing, the key is absent, or the
            // type does not match.
            IDiffElement t = null;
            if (this.mProperties != null)
            {
               this.mProperties.TryGetValue("LogicalLinkCollection", out t);
            }
            return t as DiffList<OdxElementDiff>;
         }
         set { this.mProperties["LogicalLinkCollection"] = value; }
      }

      ///<summary>
      /// Left side of the comparison
      ///</summary>
      public VLogicalLinkCollection Left
      {
         get { return this.mLeft as VLogicalLinkCollection; }
         set { this.mLeft = value; }
      }

      ///<summary>
      /// Right side of the comparison
      ///</summary>
      public VLogicalLinkCollection Right
      {
         get { return this.mRight as VLogicalLinkCollection; }
         set { this.mRight = value; }
      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left side of the comparison </param>
      /// <param name="right">the right side of the comparison</param>
      /// <param name="result"> the difference result</param>

      public LogicalLinkCollectionDiff(VLogicalLinkCollection left, VLogicalLinkCollection right, DiffResult result)
         : base(left, right, result)
      {
         // The capacity is the larger side's count, or 0 when neither collection is given. For
         // example, 2 and 2 give 2.
         int max = 0;
         if (null != left)
         {
            if (null != right)
               max = Math.Max(left.Count(), right.Count());
            else
               max = left.Count();
         }
         else
         {
            if (null != right)
               max = right.Count();
         }
         // The key is shared with the LogicalLink property.
         this.mProperties["LogicalLinkCollection"] = new DiffList<OdxElementDiff>(max);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitLogicalLinkCollection(this);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added visits Right; every other result visits Left, which may be null.
         if (this.Result == DiffResult.Added)
         {
            visitor.VisitLogicalLinkCollection(this.Right);
            return;
         }
         visitor.VisitLogicalLinkCollection(this.Left);

      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left content</param>
      /// <param name="right">the right content</param>

      public LogicalLinkCollectionDiff(VLogicalLinkCollection left, VLogicalLinkCollection right)
         : this(left, right, DiffResult.Unknown) { }

      ///<summary>
      ///constructor
      ///</summary>

      private LogicalLinkCollectionDiff() : this(null, null, DiffResult.Unknown) { }

   }

   /// <summary>
   ///  The difference class for VMatchingBaseVariantParameterCollection
   /// </summary>
   public class MatchingBaseVariantParameterCollectionDiff : OdxElementDiff, IDiffElement
    {
      ///<summary>
      /// List of diffs on collection of MatchingBaseVariantParameter
      ///</summary>

      public DiffList<OdxElementDiff> MatchingBaseVariantParameter
      {
         get
         {
            // The getter returns null when the stored value is not a DiffList<OdxElementDiff> or
            // is missing.
            IDiffElement t = null;
            if (this.mProperties != null)
            {
               this.mProperties.TryGetValue("MatchingBaseVariantParameterCollection", out t);
            }
            return t as DiffList<OdxElementDiff>;
         }
         // Assigning through the setter replaces the list created in the constructor under the
         // same key.
         set { this.mProperties["MatchingBaseVariantParameterCollection"] = value; }
      }

      ///<summary>
      /// Left side of the comparison
      ///</summary>
      public VMatchingBaseVariantParameterCollection Left
      {
         // The getter returns null if the left side is absent or of another type.
         get { return this.mLeft as VMatchingBaseVariantParameterCollection; }
         set { this.mLeft = value; }
      }

      ///<summary>
      /// Right side of the comparison
      ///</summary>
      public VMatchingBaseVariantParameterCollection Right
      {
         get { return this.mRight as VMatchingBaseVariantParameterCollection; }
         set { this.mRight = value; }
      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left side of the comparison </param>
      /// <param name="right">the right side of the comparison</param>
      /// <param name="result"> the difference result</param>

      public MatchingBaseVariantParameterCollectionDiff(VMatchingBaseVariantParameterCollection left, VMatchingBaseVariantParameterCollection right, DiffResult result)
         : base(left, right, result)
      {
         // The capacity follows the same rule as the other collection diffs: the larger count, the
         // single present count, or 0.
         int max = 0;
         if (null != left)
         {
            if (null != right)
               max = Math.Max(left.Count(), right.Count());
            else
               max = left.Count();
         }
         else
         {
            if (null != right)
               max = right.Count();
         }
         // As in the sibling classes, the list stored here is typed
         // DiffList<OdxElementDiff>. The MatchingBaseVariantParameter getter
         // reads it back with an as-cast to DiffList<OdxElementDiff>, which only succeeds if that
         // cast holds for the stored type.
         this.mProperties["MatchingBaseVariantParameterCollection"] = new DiffList<OdxElementDiff>(max);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitMatchingBaseVariantParameterCollection(this);

      }
      ///<summary>
      /// Invokes the <paramref name="visitor"/> method visiting this element
      ///</summary>
      /// <param name="visitor">the visitor visiting this element</param>
      public override void Accept(VOdxElementVisitor visitor)
      {
         // Added visits the right collection; any other result visits Left, which can be null.
         if (this.Result == DiffResult.Added)
         {
            visitor.VisitMatchingBaseVariantParameterCollection(this.Right);
            return;
         }
         visitor.VisitMatchingBaseVariantParameterCollection(this.Left);

      }

      ///<summary>
      ///constructor
      ///</summary>
      /// <param name="left">the left content</param>
      /// <param name="right">the right content</param>

      public MatchingBaseVariantParameterCollectionDiff(VMatchingBaseVariantParameterCollection left, VMatchingBaseVariantParameterCollection right)
         : this(left, right, DiffResult.Unknown) { }

      ///<summary>
      ///constructor
      ///</summary>

      private MatchingBaseVariantParameterCollectionDiff() : this(null, null, DiffResult.Unknown) { }

   }

}
