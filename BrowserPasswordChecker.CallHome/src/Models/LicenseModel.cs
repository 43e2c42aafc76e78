/*
 * Holds the license key, named key in XML and license_key when serialized to JSON.
 */
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace BrowserPasswordChecker.CallHome.Models
{
	[XmlType("license")]
	public class LicenseModel
	{
		[JsonProperty(PropertyName = "license_key")]
		[XmlElement("key")]
		public string Key
		{
			get;
			set;
		}
	}
}
