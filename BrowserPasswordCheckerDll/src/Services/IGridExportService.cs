using System.Windows.Forms;

namespace BrowserPasswordCheckerDll.Services
{
    // Encapsulates methods responsible for grid data exporting.
    public interface IGridExportService
    {
        // This method exports the Grid's data to the specified file.
        void Export(string fileName);

        // Gets the export file name.
        string GetExportFileName(BrowserPasswordChecker.Enums.ExportType exportType);

        /// <summary>
        /// Writes the given scan results as a PDF report to the path.
        /// </summary>
        void ExportAsReportToPdf(BrowserPasswordChecker.Models.ScanResults scanResults, string path);
    }
}
