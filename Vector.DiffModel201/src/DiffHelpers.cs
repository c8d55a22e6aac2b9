/*
 * Classifies how an element's inheritance state differs between two compared models. Each enum
 * value pairs two of four states: Local, Inherited, Overwritten and Referenced. The predicates
 * test either the first state of a pair or whether the two states differ. None satisfies none of
 * them.
 */
using Vector.ODXToolset.ODX201Model;

namespace Vector.DiffModel201
{
  public class DiffHelpers
  {
    /// <summary>
    /// Values follow 4 × (first − 1) + second, taking Local=1 through Referenced=4, so
    /// InheritedOverwritten is 4 × 1 + 3 = 7.
    /// </summary>
    public enum InheritanceDiff
    {
      None = 0,
      LocalLocal = 1,
      LocalInherited = 2,
      LocalOverwritten = 3,
      LocalReferenced = 4,
      InheritedLocal = 5,
      InheritedInherited = 6,
      InheritedOverwritten = 7,
      InheritedReferenced = 8,
      OverwrittenLocal = 9,
      OverwrittenInherited = 10,
      OverwrittenOverwritten = 11,
      OverwrittenReferenced = 12,
      ReferencedLocal = 13,
      ReferencedInherited = 14,
      ReferencedOverwritten = 15,
      ReferencedReferenced = 16
    }

    /// <summary>
    /// True only for values 5 to 8, the pairs whose first state is Inherited; the second state is
    /// ignored, and IsOverwritten and IsReferenced do the same for 9–12 and 13–16.
    /// </summary>
    public static bool IsInherited(InheritanceDiff id)
    {
      if (id == InheritanceDiff.InheritedInherited ||
          id == InheritanceDiff.InheritedLocal ||
          id == InheritanceDiff.InheritedOverwritten ||
          id == InheritanceDiff.InheritedReferenced)
      {
        return true;
      }

      return false;
    }

    public static bool IsOverwritten(InheritanceDiff id)
    {
      if (id == InheritanceDiff.OverwrittenInherited ||
          id == InheritanceDiff.OverwrittenLocal ||
          id == InheritanceDiff.OverwrittenOverwritten ||
          id == InheritanceDiff.OverwrittenReferenced)
      {
        return true;
      }

      return false;
    }

    public static bool IsReferenced(InheritanceDiff id)
    {
      if (id == InheritanceDiff.ReferencedInherited ||
          id == InheritanceDiff.ReferencedLocal ||
          id == InheritanceDiff.ReferencedOverwritten ||
          id == InheritanceDiff.ReferencedReferenced)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// True for the 12 pairs whose two states differ; None and the four same-state pairs such as
    /// LocalLocal or ReferencedReferenced return false.
    /// </summary>
    public static bool InheritanceHasChanged(InheritanceDiff id)
    {
      if (
        id == InheritanceDiff.ReferencedInherited ||
        id == InheritanceDiff.ReferencedLocal ||
        id == InheritanceDiff.ReferencedOverwritten ||
        id == InheritanceDiff.LocalReferenced ||
        id == InheritanceDiff.LocalInherited ||
        id == InheritanceDiff.LocalOverwritten ||
        id == InheritanceDiff.InheritedLocal ||
        id == InheritanceDiff.InheritedOverwritten ||
        id == InheritanceDiff.InheritedReferenced ||
        id == InheritanceDiff.OverwrittenLocal ||
        id == InheritanceDiff.OverwrittenInherited ||
        id == InheritanceDiff.OverwrittenReferenced)
      {
        return true;
      }

      return false;
    }
  }

}
