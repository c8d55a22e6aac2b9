/*
 * Adds one session to a session collection as an undoable command. Execute appends the session
 * when both references are present; otherwise it returns false. Undo removes the session whenever
 * the collection exists. The comment carries the session's name, as produced by
 * ModelHelpers.GetLongShortName, in single quotes.
 */
using System.Collections.Generic;
using Vector.ODXStudio.ODXHelpers;
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
  public class CmdNewSession : Command
  {
    private readonly VSession mSession;
    private readonly VSessionCollection mSessionCollection;


    public CmdNewSession(VSessionCollection iSessionCollection, VSession iSession, ModelCategory iImpacts)
      : base(iSessionCollection, iImpacts)
    {
      mSessionCollection = iSessionCollection;
      mSession = iSession;

      InitializeComment();
    }


    public override bool Execute()
    {
      if (mSessionCollection == null) return false;
      if (mSession == null) return false;

      mSessionCollection.Add(mSession);
      return true;
    }

    public override bool Undo()
    {
      if (mSessionCollection == null) return false;

      mSessionCollection.Remove(mSession);
      return true;
    }

    public override void InitializeCommandName()
    {
      CommandName = "New";
    }

    public override void InitializeComment()
    {
      // The name is read once, at construction. Example: a name of S1 gives Session 'S1'.
      Comment = "Session '" + ModelHelpers.GetLongShortName(mSession) + "'";
    }
  }
}
