/*
 * Static helpers shared by referencable elements to keep the root's id-ref map, and each element's
 * list of referring links, up to date.
 */
using System.Collections.Generic;

namespace Vector.ODXToolset.ODX201Model
{
    internal class VReferencableImplemenation
    {
    /// <summary>
    /// Moves the element from its old id to its current id in the id-ref map and marks its file
    /// modified while editing. It then tells every registered link that its target changed. With a
    /// null old id, no earlier entry is removed.
    /// </summary>
    public static void IdHasChanged(IReferencable iReference, string iOldId)
    {
      VIdRefMap idRefMap = iReference.GetOdxElement(
              ).GetRootElement(
              ).GetIdRefMap(
      );
      if (iOldId != null)
      {
        idRefMap.Remove(iOldId, iReference
        );
      }
      if (iReference.GetOdxElement().IsInEditMode)
      {
        iReference.GetOdxElement(
              ).OdxFileInfo.IsModified = true;
      }
      idRefMap.Insert(iReference.GetId(
              ),
              iReference
      );
      foreach (VOdxlink link in iReference.References())
      {
        link.ReferencableHasChanged(
        );
      }
    }

    /// <summary>
    /// Register and DeRegister only edit the References list; IdHasChanged later notifies whatever
    /// links are in it.
    /// </summary>
    public static void Register(IReferencable iReference, VOdxlink iOdxlinkToRegister)
    {
      iReference.References().Add(iOdxlinkToRegister
      );
    }

    public static void DeRegister(IReferencable iReference, VOdxlink iOdxlinkToDeRegister)
    {
      iReference.References().Remove(iOdxlinkToDeRegister
      );
    }
  }
}
