/*
 * Declares lookups for the data folder and two subfolders under it.
 */
namespace BrowserPasswordChecker.Branding
{
    public interface IProductDirectories
    {
        string GetDataDir();

        string GetDebugLogsDir();

        string GetDictionariesDir();
    }
}
