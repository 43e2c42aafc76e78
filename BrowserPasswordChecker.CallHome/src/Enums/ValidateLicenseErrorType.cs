/*
 * Four values, None through Error, numbered from zero by default.
 */
namespace BrowserPasswordChecker.CallHome.Enums
{
	public enum ValidateLicenseErrorType
	{
		None,
		Valid,
		Invalid,
		Error
	}
}
