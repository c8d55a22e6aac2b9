namespace Vector.ODXToolset.ODX201Model
{
    /// <summary>
    /// Value type of a session sub-element (checksum result, signature, security method, validity);
    /// VEnumMapper maps it to and from A_UINT32, A_BYTEFIELD and A_ASCIISTRING.
    /// </summary>
    public enum VSessionSubElemType
    {
        SS_AUint32,
        SS_ABytefield,
        SS_AAsciistring,
        endSessionSubElemType
    }
}
