namespace Vector.ODXStudio.Patterns
{
    /// <summary>
    /// Whether a command separator marks the start or the end of a group of commands.
    /// </summary>
    public enum CommandSeparatorType
    {
        Start,
        End
    }
}
