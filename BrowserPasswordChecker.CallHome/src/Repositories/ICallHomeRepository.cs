/*
 * Loads and saves the call-home settings, including URL and license.
 */
using BrowserPasswordChecker.CallHome.Models;

namespace BrowserPasswordChecker.CallHome.Repositories
{
	public interface ICallHomeRepository
	{
		CallHomeSettingsModel Load();
		void Save(CallHomeSettingsModel license);
	}
}
