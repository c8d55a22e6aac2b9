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
#if PART004
            Odx201ModelExample.Run();
#endif
#if PART001
            DiffModel201Example.Run();
#endif
#if PART002
            DiffModel220Example.Run();
#endif
#if PART003
            ModelCommandsExample.Run();
#endif
        }
    }
}
