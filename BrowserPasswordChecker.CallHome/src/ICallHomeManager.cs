/*
 * Contract for the license validation, report upload and license removal calls.
 */
using BrowserPasswordChecker.CallHome.Models;

namespace BrowserPasswordChecker.CallHome
{
	public interface ICallHomeManager
	{
		bool ValidateLicense();

		bool SendReport(ScanReportModel report);

		bool RemoveLicense();
	}
}
