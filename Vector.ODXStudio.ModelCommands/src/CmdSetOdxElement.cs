/*
 * Declares an empty internal class with no members or behavior.
 */
namespace Vector.ODXStudio.ModelCommands
{
    class CmdSetOdxElement
    {
    }
}
