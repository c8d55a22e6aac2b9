namespace Vector.ODXStudio.Patterns
{
    /// <summary>
    /// Tells the Command and the Command Framework which Carriers are impacted by a command.
    /// </summary>
    public enum ModelCategory
    {
        Diagnostic,
        DataProtection,
        Location
    }
}
