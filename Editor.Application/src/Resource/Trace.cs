namespace Editor.Application.Resource
{
    /// <summary>
    /// The hidden strings of the negative-word dialog (regex filters and message parts). Their
    /// text is not restored: each answers empty.
    /// </summary>
    public static class Trace
    {
        public static string EmLutCLp6fYlf52h154024256() { return ""; }
        public static string EmLutCLp6fYlf52h154024278() { return ""; }
        public static string EmLutCLp6fYlf52h154066270() { return ""; }
        public static string EmLutCLp6fYlf52h154066276() { return ""; }
        public static string EmLutCLp6fYlf52h154066292() { return ""; }
        public static string EmLutCLp6fYlf52h154066328() { return ""; }
    }
}
