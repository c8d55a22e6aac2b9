using System;

namespace Vector.ODXToolset.ODX201Model
{

 /// <summary>
 /// Represents an ODX element MODEL-YEAR.
 /// </summary>
 [Serializable]
 public class VModelYear : VInfoComponent
 {

  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="iOdxElement"></param>
  /// <param name="iOdxTagEnum"></param>
  public VModelYear(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
   : base(iOdxElement)
  {
   SetOdxTag(iOdxTagEnum);
   // iOdxElement must not be null, as its root element is read so this model year shares the
   // document root.
   SetRootElement(iOdxElement.GetRootElement());
  }

  /// <summary>
  /// Copy-Constructor.
  /// </summary>
  /// <param name="iRhs"></param>
  /// <param name="iParent"></param>
  public VModelYear(VModelYear iRhs, VOdxElement iParent)
   : base(iRhs, iParent)
  {
  }

  #region Factory method
  /// <summary>
  /// Derived factory method for cloning the instance.
  /// </summary>
  /// <param name="iParent">Parent Element, to which the cloned element shall
  /// be added. Pass null at base level (depreceated).</param>
  /// <returns>Returns a deep copy of the instance.</returns>
  public VModelYear Clone(VOdxElement iParent)
  {
   return new VModelYear(this, iParent);
  }

  /// <summary>
  /// Base factory method for cloning the instance.
  /// </summary>
  /// <param name="iParent">Parent Element, to which the cloned element shall
  /// be added. Pass null at base level (depreceated).</param>
  /// <returns>Returns a deep copy of the instance.</returns>
  public override VInfoComponent CloneInfoComponent(VOdxElement iParent)
  {
   // Going through Clone keeps the concrete type: a caller holding a VInfoComponent gets back a
   // VModelYear.
   return Clone(iParent);
  }

  #endregion

  #region VOdxVisitee stuff
  /// <summary>
  /// Accsepts a visitor.
  /// </summary>
  /// <param name="visitor">A <see cref="VInfoComponentVisitor"/> object.</param>
  public override void Accept(VInfoComponentVisitor visitor)
  {
   visitor.VisitModelYear(this);
  }

  /// <summary>
  /// Accsepts a visitor.
  /// </summary>
  /// <param name="visitor">A <see cref="VOdxElementVisitor"/> object.</param>
  public override void Accept(VOdxElementVisitor visitor)
  {
   // Both Accept overloads call VisitModelYear, so either visitor kind reaches the model-year
   // handler.
   visitor.VisitModelYear(this);
  }

  /// <summary>
  /// Handles the tag.
  /// </summary>
  /// <param name="iTagEnum">Tag to be handled.</param>
  /// <param name="iElement">OdxElement of the tag being handled</param>
  /// <returns>Returns true, if the tag has been handled</returns>
  public override bool HandleTag(VOdxTagEnum iTagEnum, VOdxElement iElement)
  {

   // Let base class handle its own tags. 
   if (base.HandleTag(iTagEnum, iElement))
   {
    return (true);
   }

   // This element adds no tags of its own, so whatever the base rejects is reported as unhandled.
   return (false);
  }
  #endregion
 }
}
