/*
 * Report payload serialized to JSON as scanned, a count, and time, a timestamp string.
 */
using Newtonsoft.Json;

namespace BrowserPasswordChecker.CallHome.Models
{
	public class ScanReportModel
	{
		[JsonProperty(PropertyName = "scanned")]
		public int ScannedMachinesTotalCount
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "time")]
		public string Timestamp
		{
			get;
			set;
		}
	}
}
