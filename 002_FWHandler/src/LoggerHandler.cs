/*
 * Collects an HTML report in memory and writes it to a file. The IHTML constructor starts the
 * document with the head fragment. Safe_TC appends one row per test case to a separate buffer.
 * Save_TS appends summary, header row, the buffered rows and the tail after the head. Finalize
 * then writes the whole text out. Rows must be added before Save_TS, because Save_TS copies the
 * buffer as it stands at that moment.
 */
using System.IO;
using System.Linq;
using System.Text;

namespace FWHandler
{
    public class LoggerHandler
    {
        private StringBuilder FormatedString { get; set; }
        private StringBuilder TableString { get; set; }
        private IHTML HTMLController;
        private IXML XMLController;

        public LoggerHandler(IHTML HTMLController)
        {
            this.HTMLController = HTMLController;

            FormatedString = new StringBuilder();
            FormatedString.Clear();

            TableString = new StringBuilder();
            TableString.Clear();

            // Appending a StringBuilder copies its current text, so later reuse of the provider's
            // head builder does not change this report.
            FormatedString.Append(HTMLController.InjectHTML_Head());
        }

        public LoggerHandler(IXML XMLController)
        {
            this.XMLController = XMLController;
        }

        private LoggerHandler() { }

        public void Save_TS(string Date, string Project, string BuildInfo, string Requestor, string Duration, int passed, int failed, string ArrowStatus)
        {
            FormatedString.Append(HTMLController.InjectHTML_Body_Table1(Date, Project, BuildInfo, Requestor, Duration, passed, failed, ArrowStatus));
            FormatedString.Append(HTMLController.InjectHTML_Body_Table2_Td());
            FormatedString.Append(TableString);
            FormatedString.Append(HTMLController.InjectHTML_Tail());
        }

        public void Safe_TC(string TCName ,string Status, string Duration, string Error, string ErrorMesage, string pathToErrorPicture)
        {
            // Copying the row here keeps it when the provider clears its row builder on the next
            // call.
            TableString.Append(HTMLController.InjectHTML_Body_Table2_Tr(TCName,Status, Duration, Error, ErrorMesage, pathToErrorPicture));
        }

        public void Finalize(string pathWay)
        {
            // FileMode.Create replaces any existing file at pathWay; the text is written as UTF-8
            // and followed by a line break.
            using (var stream = new FileStream(pathWay, FileMode.Create))
            using (var writer = new StreamWriter(stream, Encoding.UTF8))
                writer.WriteLine(FormatedString.ToString());
        }
    }
}
