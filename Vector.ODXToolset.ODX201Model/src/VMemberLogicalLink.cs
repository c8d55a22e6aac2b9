using System;

namespace Vector.ODXToolset.ODX201Model
{

 /// <summary>
 /// Represents an ODX element MEMBER-LOGICAL-LINK. 
 /// A Member Logical Link serves as a defined interface for a group of ECUs, 
 /// that is, ECUs that constitute a one entity (e.g. an airbag).
 /// </summary>
 [Serializable]
 public class VMemberLogicalLink : VLogicalLink
 {
  #region Constructors
  /// <summary>
  /// Constructor.
  /// </summary>
  /// <param name="iOdxElement"></param>
  /// <param name="iOdxTagEnum"></param>
  public VMemberLogicalLink(VOdxElement iOdxElement, VOdxTagEnum iOdxTagEnum)
   : base(iOdxElement)
  {
   SetOdxTag(iOdxTagEnum);
   // iOdxElement must not be null, since its root element is read so this link shares the document
   // root.
   SetRootElement(iOdxElement.GetRootElement());
  }

  /// <summary>
  /// Copy-Constructor.
  /// </summary>
  /// <param name="iRhs"></param>
  /// <param name="iParent"></param>
  public VMemberLogicalLink(VMemberLogicalLink iRhs, VOdxElement iParent)
   : base(iRhs, iParent)
  {
  }
  #endregion

  #region Factory method
  /// <summary>
  /// Derived factory method for cloning the instance.
  /// </summary>
  /// <param name="iParent">Parent Element, to which the cloned element shall
  /// be added. Pass null at base level (depreceated).</param>
  /// <returns>Returns a deep copy of the instance.</returns>
  public VMemberLogicalLink Clone(VOdxElement iParent)
  {
   return new VMemberLogicalLink(this, iParent);
  }

  /// <summary>
  /// Base factory method for cloning the instance.
  /// </summary>
  /// <param name="iParent">Parent Element, to which the cloned element shall
  /// be added. Pass null at base level (depreceated).</param>
  /// <returns>Returns a deep copy of the instance.</returns>
  public override VLogicalLink CloneLogicalLink(VOdxElement iParent)
  {
   // Going through Clone means a caller holding only a VLogicalLink still gets a
   // VMemberLogicalLink copy.
   return Clone(iParent);
  }
  #endregion

  #region VOdxVisitee stuff
  /// <summary>
  /// Accsepts a visitor.
  /// </summary>
  /// <param name="visitor">A <see cref="VLogicalLinkVisitor"/> object.</param>
  public override void Accept(VLogicalLinkVisitor visitor)
  {
   // Both Accept overloads dispatch to VisitMemberLogicalLink, so either visitor kind sees the
   // concrete type.
   visitor.VisitMemberLogicalLink(this);
  }

  /// <summary>
  /// Accsepts a visitor.
  /// </summary>
  /// <param name="visitor">A <see cref="VOdxElementVisitor"/> object.</param>
  public override void Accept(VOdxElementVisitor visitor)
  {
   visitor.VisitMemberLogicalLink(this);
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

   // This element adds no tags of its own, so any tag the base does not handle is reported as
   // unhandled.
   return (false);
  }
  #endregion
 }
}
