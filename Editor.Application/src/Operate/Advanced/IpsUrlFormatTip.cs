namespace Editor.Application.Operate.Advanced
{
    /// <summary>
    /// The excluded-IP format of the dialog's tip.
    /// </summary>
    public static class IpsUrlFormatTip
    {
        public const string CommonText = "IP段(如 1.1.1.1-1.1.1.255)";
    }
}
