/*
 * Adds one session description to its collection as a reversible command. The constructor stores
 * both references, forwards the collection and impact category to the base, and builds a comment
 * containing the description's name. Execute adds the description only if both references are
 * non-null. Undo removes it whenever the collection exists.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewSessionDesc : Command
  {
    private readonly VSessionDesc mSessionDesc;
    private readonly VSessionDescCollection mSessionDescCollection;


    public CmdNewSessionDesc(VSessionDescCollection iSessionDescCollection, VSessionDesc iSessionDesc, ModelCategory iImpacts)
      : base(iSessionDescCollection, iImpacts)
    {
      mSessionDescCollection = iSessionDescCollection;
      mSessionDesc = iSessionDesc;

      InitializeComment();
    }

    // Commands
    public override bool Execute()
    {
      if (mSessionDescCollection == null) return false;
      if (mSessionDesc == null) return false;

      mSessionDescCollection.Add(mSessionDesc);
      return true;
    }

    public override bool Undo()
    {
      if (mSessionDescCollection == null) return false;

      mSessionDescCollection.Remove(mSessionDesc);
      return true;
    }


    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      // The name comes from ModelHelpers.GetLongShortName at construction time. Example: a helper
      // result of D1 gives Session Desc 'D1'.
      Comment = "Session Desc '" + ModelHelpers.GetLongShortName(mSessionDesc) + "'";
    }
  }
}
