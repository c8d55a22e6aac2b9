namespace Vector.DiffModel201
{
   using System.Collections.Generic;
   using Vector.ODXToolset.ODX201Model;

   /// <summary>
   /// The diff representation of an arbitrary ODXElement.
   /// </summary>
   /// <remarks>
   /// Mainly used as placeholder to traverse children of an ODXElement that is only
   /// locatable, but not comparable or contains no elements that can be diffed.
   /// </remarks>
   public class OdxElementDiff : IDiffElement
   {
      /// <summary>
      /// Either side may be null: an element that exists only on one side has a null left or right,
      /// and Accept(VOdxElementVisitor) in subclasses picks the side by Result.
      /// </summary>
      protected VOdxElement mLeft;
      protected VOdxElement mRight;
      protected DiffResult mResult;
      /// <summary>
      /// Keyed by property name; null once CleanUp has pruned an identical element, so every getter
      /// checks for null first.
      /// </summary>
      protected Dictionary<string, IDiffElement> mProperties;

      /// <summary>
      /// Difference values for special-action wildcards (e.g. AUTOSIZE or attribute being present).
      /// The inherited value is considered valid if the corresponding part exists in the
      /// inheritance diff.
      /// </summary>
      private DiffHelpers.InheritanceDiff mInheritanceDiff;

      public Dictionary<string, IDiffElement> Properties
      {
         get { return mProperties; }
         set { mProperties = value; }
      }

      #region Property accessors (convenience)
      public VOdxElement Left
      {
         get { return mLeft; }
         set { mLeft = value; }
      }

      public VOdxElement Right
      {
         get { return mRight; }
         set { mRight = value; }
      }

      public DiffResult Result
      {
         get { return mResult; }
         set { mResult = value; }
      }

      public DiffHelpers.InheritanceDiff InheritanceDiff
      {
         get { return mInheritanceDiff; }
         set { mInheritanceDiff = value; }
      }

      #endregion

      /// <summary>
      /// Prunes identical subtrees so only real differences remain; runs recursively through all
      /// non-null children.
      /// </summary>
      public void CleanUp()
      {
         if (mProperties == null)
         {
            return;
         }

         /*
          * As elements do not have attributes the result of an
          * element diff can only be 'missing', 'added', 'identical' or 'presence'.
          * Hence, the presence status does not need to be tested for
          * (it would have to be reflected in the PresenceDiff<OdxElementDiff> of the parent
          * and is therefore handled in CleanUpEffective of the respective parent)
          * 
          * If result == identical, than the element and all subelements should
          * be eliminated from the diff model.
          * 
          * Otherwise traverse all child diff elements.
          */

         if (mResult == DiffResult.Identical)
         {
            // Dropping the whole dictionary removes this element and all its descendants in one
            // step; later getters then return null and setters throw.
            mProperties = null;
         }
         else
         {
            foreach (var child in mProperties)
            {
               // Child slots may hold null when a property was not compared.
               if (child.Value != null)
               {
                  child.Value.CleanUp();
               }
            }
         }
      }

      #region DiffModel accessors (convenience)

      public DiffList<PrimitiveTypeDiff<string>> Comments
      {
         get
         {
            IDiffElement obj = null;
            if (mProperties != null)
            {
               mProperties.TryGetValue("Comments", out obj);
            }

            return obj as DiffList<PrimitiveTypeDiff<string>>;
         }
         set
         {
            // Throws if CleanUp already set mProperties to null, unlike the getter, which
            // tolerates that.
            mProperties["Comments"] = value;
         }
      }

      public ProcessingInstructionCollectionDiff ProcessingInstructionCollection
      {
         get
         {
            IDiffElement obj = null;
            if (mProperties != null)
            {
               mProperties.TryGetValue("ProcessingInstructionCollection", out obj);
            }

            // Returns null both when the entry is absent and when it holds a diff of another type.
            return obj as ProcessingInstructionCollectionDiff;
         }
         set
         {
            mProperties["ProcessingInstructionCollection"] = value;
         }
      }
      #endregion

      #region constructors
      public OdxElementDiff(VOdxElement left, VOdxElement right, DiffResult result)
      {
         mLeft = left;
         mRight = right;
         mResult = result;
         mProperties = new Dictionary<string, IDiffElement>();
      }


      /// <summary>
      /// Result starts as Unknown and is expected to be set once the comparison is done.
      /// </summary>
      public OdxElementDiff(VOdxElement left, VOdxElement right)
         : this(left, right, DiffResult.Unknown)
      { }


      private OdxElementDiff()
         : this(null, null, DiffResult.Unknown)
      { }
      #endregion

      #region Visitor pattern 
      public virtual void Accept(OdxDiffModelVisitor visitor)
      {
         visitor.VisitOdxElement(this);
      }

      /// <summary>
      /// The generic element has no typed visit method, so subclasses override this to forward the
      /// matching side.
      /// </summary>
      public virtual void Accept(VOdxElementVisitor visitor)
      {
         //NOP
      }

      #endregion
   }
}
