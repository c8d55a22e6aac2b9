namespace Vector.ODXToolset.ODX201Model
{
  /// <summary>
  /// Classes inheriting this class are visitors for objects of the type VFlashdata.
  /// VFlashdata is abstract. Therefore all derived visitors must handle all derived
  /// VFlashdata types (if not abstract itself).
  /// </summary>
  public abstract class VFlashdataVisitor
  {
    /// <summary>
    /// Each concrete FLASHDATA type has its own visit method; DispatchFlashdata relies on the
    /// element's Accept choosing the matching one.
    /// </summary>
    public abstract void VisitExternFlashdata(VExternFlashdata visited);
    public abstract void VisitInternFlashdata(VInternFlashdata visited);

    public void DispatchFlashdata(VFlashdata iFlashdata)
    {
      iFlashdata.Accept(this);
    }
  }

};
