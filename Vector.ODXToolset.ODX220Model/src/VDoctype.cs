namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Document type named by an ODXLINK (DOCTYPE).
    /// </summary>
    public enum VDoctype
    {
        DO_Flash,
        DO_Container,
        DO_Layer,
        DO_MultipleEcuJobSpec,
        DO_ComparamSpec,
        DO_VehicleInfoSpec,
        endDoctype
    }
}
