/*
 * Abstract visitor for special data; DispatchSpecialData lets the element pick the Visit method
 * through Accept.
 */
namespace Vector.ODXToolset.ODX201Model
{
 public abstract class VSpecialDataVisitor
 {
  public abstract void VisitSdg(VSdg visited);

  public void DispatchSpecialData(VSpecialData iSpecialData)
  {
   iSpecialData.Accept(this);
  }
 }
}
