/*
 * Declares lookups for publisher, product name and version strings.
 */
namespace BrowserPasswordChecker.Branding
{
    public interface IProductDetails
    {
        string GetPublisher();

        string GetProductName();

        string GetProductVersion();
    }
}
