/*
 * Wraps adding one matching base variant parameter to its collection in a command that can be
 * executed and undone. The constructor saves the collection and the parameter, forwards the
 * collection and impact category to the base, and sets a fixed comment. Execute appends the
 * parameter only if both references are non-null; otherwise it returns false without changing
 * anything.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewMatchingBaseVariantParameter : Command
  {
    private readonly VMatchingBaseVariantParameter mMatchingBaseVariantParameter;
    private readonly VMatchingBaseVariantParameterCollection mMatchingBaseVariantParameterCollection;

    public CmdNewMatchingBaseVariantParameter(VMatchingBaseVariantParameterCollection iMatchingBaseVariantParameterCollection, VMatchingBaseVariantParameter iMatchingBaseVariantParameter, ModelCategory impacts)
      : base(iMatchingBaseVariantParameterCollection, impacts)
    {
      mMatchingBaseVariantParameterCollection = iMatchingBaseVariantParameterCollection;
      mMatchingBaseVariantParameter = iMatchingBaseVariantParameter;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mMatchingBaseVariantParameterCollection == null) return false;
      if (mMatchingBaseVariantParameter == null) return false;

      mMatchingBaseVariantParameterCollection.Add(mMatchingBaseVariantParameter);
      return true;
    }

    /// <summary>
    /// Undo guards only against a missing collection. It passes the stored parameter to Remove,
    /// null or not, and then reports success.
    /// </summary>
    public override bool Undo()
    {
      if (mMatchingBaseVariantParameterCollection == null) return false;

      mMatchingBaseVariantParameterCollection.Remove(mMatchingBaseVariantParameter);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    /// <summary>
    /// The comment is constant, so it reads the same for every parameter this command adds.
    /// </summary>
    public override void InitializeComment()
    {
      Comment = "Matching Base Variant Parameter";
    }
  }
}
