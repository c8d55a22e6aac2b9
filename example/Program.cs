namespace Example
{
    /// <summary>
    /// The example program: each part's section builds a small model in code, runs that part's jobs
    /// and prints what came back.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Odx201ModelExample.Run();
            DiffModel201Example.Run();
            DiffModel220Example.Run();
            ModelCommandsExample.Run();
        }
    }
}
