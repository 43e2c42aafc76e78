namespace BrowserPasswordChecker.Enums
{
    /// <summary>
    /// The kind of file a grid is exported to.
    /// </summary>
    public enum ExportType
    {
    }
}
