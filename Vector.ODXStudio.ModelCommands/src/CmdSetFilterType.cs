/*
 * Declares CmdSetFilterType, an internal class with no members and no base type.
 */
using Vector.ODXStudio.Patterns;
using Vector.ODXToolset.ODX220Model;

namespace Vector.ODXStudio.ModelCommands
{
    class CmdSetFilterType
    {
    }
}
