namespace a2eB9JmUpRorYjCTIg
{
    /// <summary>
    /// The resolver of the strings the build hides; it decodes nothing and gives no hidden text.
    /// </summary>
    internal static class gOFeVWlZOQnRdEl8je
    {
        internal static string PD2YPJgjdT(int aOffset)
        {
            return string.Empty;
        }
    }
}
