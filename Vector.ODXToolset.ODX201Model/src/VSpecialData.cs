using System;

namespace Vector.ODXToolset.ODX201Model
{
  [Serializable]
  public abstract class VSpecialData : VOdxElement
  {
    #region Functions

    /// <summary>
    /// Each concrete item copies itself under the given parent.
    /// </summary>
    public abstract VSpecialData CloneSpecialData(VOdxElement iParent);

    public abstract void Accept(VSpecialDataVisitor visitor);

    #endregion

    #region Constructor/Destructor

    /// <summary>
    /// Initializes a new instance of the <see cref="VSpecialData"/> class.
    /// </summary>
    /// <param name="iOdxElement">The i odx element.</param>
    public VSpecialData( VOdxElement iOdxElement ) : base( iOdxElement )
    {
      // Takes the root element of the element it is built from, so that element must not be null.
      this.SetRootElement( iOdxElement.GetRootElement() );
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VSpecialData"/> class.
    /// </summary>
    /// <param name="iRhs">The i RHS.</param>
    /// <param name="iParent">The i parent.</param>
    public VSpecialData( VSpecialData iRhs, VOdxElement iParent ) : base( iRhs, iParent )
    {
    }

    #endregion

    /// <summary>
    /// Handles the tag.
    /// </summary>
    /// <param name="iTagEnum">The tag enum.</param>
    /// <param name="iElement">The element.</param>
    /// <returns></returns>
    public override bool HandleTag( VOdxTagEnum iTagEnum, VOdxElement iElement )
    {
      // Every tag is reported as not handled here, since this base has no tags of its own.
      return false;
    }
  } // class VSpecialData
} // namespace Vector.ODXToolset.ODX201Model
