namespace Vector.ODXToolset.ODX220Model
{
    /// <summary>
    /// Value of a communication parameter: a simple or a complex value.
    /// </summary>
    public interface ISimpleValueComplexValueChoice
    {
        VComplexValue GetAsComplexValue();

        VSimpleValue GetAsSimpleValue();

        bool IsComplexValue();

        bool IsSimpleValue();
    }
}
