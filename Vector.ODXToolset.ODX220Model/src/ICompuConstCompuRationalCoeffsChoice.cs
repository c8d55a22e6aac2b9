namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Content of a compu scale: a constant or rational coefficients.
    /// </summary>
    public interface ICompuConstCompuRationalCoeffsChoice
    {
    }
}
