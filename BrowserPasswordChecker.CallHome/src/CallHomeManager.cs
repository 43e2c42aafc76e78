/*
 * Talks to a remote HTTP service over JSON: it validates a license key and keeps the response body
 * as a bearer token, posts scan reports, deletes the license, and looks up breach data for domains
 * in batches. ValidateLicense must succeed before SendReport or GetBreachInformation, because both
 * send the token it stores in a static field shared by every instance. Around their requests, the
 * license, report and lookup methods raise started and completed events and report exceptions
 * through CommunicationError rather than throwing, returning false or null on failure. Every
 * request address comes from BuildUri joining the configured base URL with a path.
 */
using System;
using System.IO;
using System.Net;
using BrowserPasswordChecker.CallHome.Enums;
using BrowserPasswordChecker.CallHome.Models;
using Logging;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BrowserPasswordChecker.CallHome
{
	public class CallHomeManager : ICallHomeManager
	{
		public event EventHandler ValidationStarted;

		public event EventHandler ValidationCompleted;

		public event EventHandler SendReportStarted;

		public event EventHandler SendReportCompleted;

		public event EventHandler RemoveStarted;

		public event EventHandler RemoveCompleted;

		public event EventHandler RetrievalStarted;

		public event EventHandler RetrievalCompleted;

		public event EventHandler<Exception> CommunicationError;

		/// <summary>
		/// Static, so the token read by one instance's ValidateLicense is sent by every instance;
		/// until a validation reads a response it stays empty, which gives a bare "Bearer " header.
		/// </summary>
		private static string communicationToken = string.Empty;

		private readonly CallHomeSettingsModel settings;

		public CallHomeManager(CallHomeSettingsModel settings)
		{
			this.settings = settings;
			// Sets the process-wide protocol for all later HttpWebRequest calls, not only this
			// instance's.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
		}

		public bool ValidateLicense()
		{
			ValidationStarted?.Invoke(this, EventArgs.Empty);

			var retValue = false;
			try
			{
				var uri = BuildUri("/login");
				var request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "POST";
				request.ContentType = "application/json";
				request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
				using (var streamWriter = new StreamWriter(request.GetRequestStream()))
				{
					streamWriter.Write("{\"licenseKey\":\"" + settings.License.Key + "\"}");
				}
				// GetResponse throws on error statuses, so the token below is read only for
				// success responses; it is still overwritten when the status is a 2xx other than
				// 200 and the method returns false.
				var response = (HttpWebResponse)request.GetResponse();
				retValue = response.StatusCode == HttpStatusCode.OK;
				using (var reader = new StreamReader(response.GetResponseStream()))
				{
					communicationToken = reader.ReadToEnd();
				}
			}
			catch (Exception exception)
			{
				CommunicationError?.Invoke(this, exception);
			}
			
			ValidationCompleted?.Invoke(this, EventArgs.Empty);
			
			return retValue;
		}

		public string GetToken(string key)
		{
			return string.Empty;
		}

		public string GetData(string token)
		{
			return null;
		}

		public bool SendReport(ScanReportModel report)
		{
			SendReportStarted?.Invoke(this, EventArgs.Empty);

			var retValue = false;

			try
			{
				var reportToSend = JsonConvert.SerializeObject(report);

				var uri = BuildUri("/reports");
				var request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "POST";
				request.ContentType = "application/json";
				request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
				request.Headers["Authorization"] = "Bearer " + communicationToken;

				using (var streamWriter = new StreamWriter(request.GetRequestStream()))
				{
					streamWriter.Write(reportToSend);
					streamWriter.Flush();
					streamWriter.Close();
				}

				var response = (HttpWebResponse)request.GetResponse();
				// The report endpoint signals success with 204 No Content; any other success code
				// yields false.
				retValue = response.StatusCode == HttpStatusCode.NoContent;
				response.Close();
			}
			catch (Exception exception)
			{
				CommunicationError?.Invoke(this, exception);
			}

			SendReportCompleted?.Invoke(this, EventArgs.Empty);
			
			return retValue;
		}

		public bool RemoveLicense()
		{
			RemoveStarted?.Invoke(this, EventArgs.Empty);

			var retValue = false;

			try
			{
				// The license key itself is the path, and unlike the other calls no bearer token
				// is sent.
				var uri = BuildUri("/" + settings.License.Key);
				var request = (HttpWebRequest)WebRequest.Create(uri);
				request.Method = "DELETE";

				var response = (HttpWebResponse)request.GetResponse();
				retValue = response.StatusCode == HttpStatusCode.NoContent;
			}
			catch (Exception exception)
			{
				CommunicationError?.Invoke(this, exception);
			}

			RemoveCompleted?.Invoke(this, EventArgs.Empty);

			return retValue;
		}

		/// <summary>
		/// Returns null when the input is empty, a non-timeout error occurs or a batch of one fails;
		/// otherwise one deserialized result per successful batch.
		/// </summary>
		public object[] GetBreachInformation(string[] domains)
		{
			var retValue = new List<object>();
			if (domains == null || domains.Length == 0)
			{
				LogManager.Instance.Error("Domain list is empty");
				// Returns before any retrieval event is raised.
				return null;
			}

			LogManager.Instance.Info($"Processing {domains.Length} domains");

			// Batch size; it only shrinks on retries and never grows back.
			var step = 80;
			var i = 0;
			do
			{
				// Raised once per attempt, retries included, while RetrievalCompleted fires once
				// after the loop.
				RetrievalStarted?.Invoke(this, EventArgs.Empty);

				try
				{
					var uri = BuildUri("/query");
					var request = (HttpWebRequest)WebRequest.Create(uri);
					request.Method = "POST";
					request.ContentType = "application/json";
					request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
					request.Headers["Authorization"] = "Bearer " + communicationToken;

					using (var streamWriter = new StreamWriter(request.GetRequestStream()))
					{
						var domainsJson = new System.Text.StringBuilder();
						domainsJson.Append("[");
						for (var j = i; j < i + step && j < domains.Length; j++)
						{
							domainsJson.Append("\"" + domains[j] + "\",");
						}
						// Example: domains a and b give ["a","b",,], and removing ",," leaves
						// ["a","b"].
						domainsJson.Append(",]");
						var dataToSend = domainsJson.ToString().Replace(",,", string.Empty);
						
						streamWriter.Write(dataToSend);
						LogManager.Instance.InfoFormat("Getting breach info for {0}", dataToSend);
					}

					var response = (HttpWebResponse)request.GetResponse();
					if (response.StatusCode == HttpStatusCode.OK)
					{
						var serializer = new JsonSerializer();

						using (var reader = new StreamReader(response.GetResponseStream()))
						{
							retValue.Add(serializer.Deserialize(reader, typeof(object)));
						}
					}

					// Advancing only here means a failed batch is retried from the same index with
					// the halved step; a success status other than 200 still moves on without
					// adding a result.
					i = i + step;
				}
				catch (Exception ex)
				{

					// WebExceptions other than "(504)" abort the whole lookup, as does any failure of
					// a batch of one; other failures retry with half the batch.
					if ((ex is WebException && ex.Message.Contains("(504)") == false) || step == 1)
					{
						LogManager.Instance.ErrorFormat("Erorr getting breach data: {0}, index:{1}",  ex.Message, i);
						CommunicationError?.Invoke(this, ex);
						retValue = null;
						break;
					}
					
					LogManager.Instance.InfoFormat("Timeout expired getting breach data: {0}, step:{1}, index:{2}", ex.Message, step, i);

					// Integer halving runs 80, 40, 20, 10, 5, 2, 1; a failure at step 1 then
					// aborts in the check above.
					step /= 2;
				}

			} while (i < domains.Length);

			RetrievalCompleted?.Invoke(this, EventArgs.Empty);

			if (retValue == null)
			{
				LogManager.Instance.InfoFormat("No breach info available");
			}

			return retValue?.ToArray();
		}

		private Uri BuildUri(string uriPath)
		{
			var uri = new UriBuilder(settings.Url);
			uri.Path = uri.Path + uriPath;
			// Example: a base path of /api/ plus /query gives /api//query, collapsed to
			// /api/query.
			uri.Path = uri.Path.Replace("//", "/");
			return uri.Uri;
		}
	}
}
