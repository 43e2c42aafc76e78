using System.IO;
using System.Xml.Serialization;
using BrowserPasswordChecker.CallHome.Models;

namespace BrowserPasswordChecker.CallHome.Repositories
{
	/// <summary>
	/// Keeps the call-home settings in one XML file.
	/// </summary>
	public class CallHomeRepository : ICallHomeRepository
	{
		private readonly XmlSerializer serializer = new XmlSerializer(typeof(CallHomeSettingsModel));

		private readonly string path;

		public CallHomeRepository(string path)
		{
			this.path = path;
		}

		public CallHomeSettingsModel Load()
		{
			// Throws if the file does not exist, so the settings file must be created before the
			// first Load.
			using (var stream = File.OpenRead(path))
			{
				return (CallHomeSettingsModel)serializer.Deserialize(stream);
			}
		}

		public void Save(CallHomeSettingsModel license)
		{
			// File.Create empties an existing file, so each Save replaces the whole file.
			using (var stream = File.Create(path))
			{
				serializer.Serialize(stream, license);
			}
		}
	}
}
