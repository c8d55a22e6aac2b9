namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Value type of a session sub-element (checksum result, signature, security method, validity).
    /// </summary>
    public enum VSessionSubElemType
    {
        SS_AUint32,
        SS_ABytefield,
        SS_AAsciistring,
        endSessionSubElemType
    }
}
