using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BrowserPasswordChecker.Branding;
using BrowserPasswordChecker.CallHome;
using BrowserPasswordChecker.CallHome.Models;
using BrowserPasswordChecker.CallHome.Repositories;
using BrowserPasswordChecker.Models;
using BrowserPasswordChecker.SummaryReport;
using BrowserPasswordChecker.SummaryReport.Models;
using BrowserPasswordChecker.SummaryReport.Repositories;
using Newtonsoft.Json;

namespace BrowserPasswordChecker.Example
{
	/// <summary>
	/// Runs every job of the libraries once, as their caller would.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string key = null;
			var removeLicense = false;
			var files = new List<string>();
			for (var i = 0; i < args.Length; i++)
			{
				// A trailing --key has no value, so it falls through and is counted as a file,
				// which fails the two-file check below.
				if (args[i] == "--key" && i + 1 < args.Length)
				{
					key = args[++i];
				}
				else if (args[i] == "--remove-license")
				{
					removeLicense = true;
				}
				else
				{
					files.Add(args[i]);
				}
			}

			// Exactly two positional paths, in this order: the settings XML, then the scan JSON.
			if (files.Count != 2)
			{
				Console.Error.WriteLine("usage: BrowserPasswordChecker.Example.exe <settings.xml> <scan.json> [--key KEY] [--remove-license]");
				return 1;
			}

			var details = ProductDetails.Instance;
			Console.WriteLine($"Product: {details.GetPublisher()}, {details.GetProductName()}, version '{details.GetProductVersion()}'");
			var directories = ProductDirectories.Instance;
			Console.WriteLine($"Folders: data '{directories.GetDataDir()}', debug logs '{directories.GetDebugLogsDir()}', dictionaries '{directories.GetDictionariesDir()}', general '{directories.GetGeneralDir()}'");

			var repository = new CallHomeRepository(files[0]);
			var settings = repository.Load();
			if (key != null)
			{
				settings.License = new LicenseModel { Key = key };
				// The key is written back to the settings file before validation, so it is kept
				// for later runs.
				repository.Save(settings);
			}

			var callHome = new CallHomeManager(settings);
			// Subscribed before the first call so that errors from every call below are printed.
			callHome.CommunicationError += (sender, error) => Console.WriteLine("Communication error: " + error.Message);
			Console.WriteLine("Licence valid: " + callHome.ValidateLicense());

			var scan = JsonConvert.DeserializeObject<ScanResults>(File.ReadAllText(files[1]));
			var report = new ScanReportModel
			{
				ScannedMachinesTotalCount = scan.Accounts.SelectMany(a => a.ComputersHavingPasswordsSavedByBrowsers).Distinct().Count(),
				Timestamp = DateTime.Now.ToString("s")
			};
			Console.WriteLine($"Report of {report.ScannedMachinesTotalCount} computers sent: {callHome.SendReport(report)}");

			var breaches = callHome.GetBreachInformation(scan.SitesUsersLogOnTo.Keys.ToArray());
			// Null, which comes back for an empty domain list or an unreachable server, is printed
			// as "none".
			Console.WriteLine("Breach information: " + (breaches == null ? "none" : JsonConvert.SerializeObject(breaches)));

			var summary = (ScanSummaryReport)new SummaryReportGenerator(new RepositorySummaryReport(scan)).Execute();
			foreach (var item in summary.WeakPasswordChart.Legend.CustomItems)
			{
				Console.WriteLine("Chart: " + item.Text);
			}

			// The report's data source holds one model for the whole scan.
			var model = ((IList<SummaryReportModel>)summary.DataSource)[0];
			Console.WriteLine($"Domain {model.DomainName}, scanned {model.ScanDateTime:yyyy-MM-dd HH:mm}: {model.AccountsCount} accounts, {model.WeaknessesCount} weaknesses");
			var lists = new Dictionary<string, List<AccountInfo>>
			{
				{ "vulnerable", model.VulnerableAccounts },
				{ "using weak passwords", model.AccountsUsingWeakPasswords },
				{ "reusing passwords", model.AccountsReusingPasswords },
				{ "with many web passwords", model.AccountsWithManyWebPasswords },
				{ "storing web passwords on several computers", model.AccountsStoringWebPasswordsOnMultipleComputers },
				{ "with the oldest web passwords", model.AccountsWithOldestWebPasswords }
			};
			foreach (var list in lists)
			{
				Console.WriteLine($"Accounts {list.Key}: {list.Value.Count}");
			}

			Console.WriteLine("Top sites by users: " + string.Join(", ", model.TopSitesUsersLogOnMost.Select(site => site.Key)));
			Console.WriteLine("Top sites by log-ons: " + string.Join(", ", model.TopSitesUsersLogMostFrequently.Select(site => site.Key)));

			// Removal comes last so that the calls above still run with the licence.
			if (removeLicense)
			{
				Console.WriteLine("Licence removed: " + callHome.RemoveLicense());
			}

			return 0;
		}
	}
}
