/*
 * XML-mapped settings: the service base URL and the license holding the key sent to it.
 */
using System.Xml.Serialization;

namespace BrowserPasswordChecker.CallHome.Models
{
	[XmlType("settings")]
	public class CallHomeSettingsModel
	{
		[XmlElement("url")]
		public string Url
		{
			get;
			set;
		}

		[XmlElement("license")]
		public LicenseModel License
		{
			get;
			set;
		}
	}
}
