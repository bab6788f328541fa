/*
 * Builds an HTML test report as separate fragments: a document head with a table-cell style, a
 * summary table of run details and pass/fail counts, the header row of a per-test table, one row
 * per test case, and the closing tags. Each fragment has its own StringBuilder field, which is
 * cleared, refilled and returned on every call. A caller must therefore copy the text out before
 * calling the same method again. The tail closes the table opened by the header row, so the markup
 * fits together only when joined as head, summary, header row, rows, tail, which is the order
 * LoggerHandler uses.
 */
using System.Net;
using System.Text;

namespace FWHandler
{
    public class HTMLProvider : IHTML
    {
        /// <summary>
        /// One builder per fragment. Each method returns its own field, so the returned object is
        /// the same on every call and is rewritten by later calls.
        /// </summary>
        private StringBuilder HTMLHead = new StringBuilder();
        private StringBuilder HTMLBody = new StringBuilder();
        private StringBuilder HTMLBody_Table2_td = new StringBuilder();
        private StringBuilder HTMLbody_Table2_tr = new StringBuilder();
        private StringBuilder HTMLTail = new StringBuilder();

        /// <summary>
        /// Opens the html element and the head, with one style rule for every td: a light border,
        /// small padding and 11pt text.
        /// </summary>
        public StringBuilder InjectHTML_Head()
        {
            HTMLHead.Clear();
            HTMLHead.Append("<!DOCTYPE html>" +
                "<html>" +
                "<head>" +
                "<style>td {border: 1px solid #ddd;border-collapse: collapse;border-spacing:0px;padding-left:5px;padding-right:5px;padding-top:1px;padding-bottom:1px;font-size:11pt;}" +
                " </style></head>");
            return HTMLHead;
        }

        /// <summary>
        /// Builds the run summary: it opens the body element and writes seven label/value rows on a
        /// grey background.
        /// </summary>
        public StringBuilder InjectHTML_Body_Table1(string Date, string Project, string BuildInfo, string Requestor, string Duration, int passed, int failed, string ArrowStatus)
        {
            // Only the exact, case-sensitive string "pass" gives the green mark. Any other value,
            // including null, "Pass" or "passed", gives the red one. The parameter is overwritten
            // with that markup and placed in the last row.
            if (ArrowStatus == "pass")
            {
                ArrowStatus = "<SPAN style=\"FONT-SIZE: 200%; FONT-FAMILY: Wingdings; COLOR:green\">&#233;</SPAN>";
            }
            else
            {
                ArrowStatus = "<SPAN style=\"FONT-SIZE: 200%; FONT-FAMILY: Wingdings; COLOR:red\">&#234;</SPAN>";
            }

            // Cleared first, so a second call replaces the previous summary instead of extending
            // it.
            HTMLBody.Clear();
            // string.Format fills {0} and {1} with passed and failed; for example, 12 and 3 show
            // Passed: 12 in green and Failed: 3 in red. Two line breaks follow the table, before
            // the per-test table begins.
            HTMLBody.Append(
                    "<body>" +
                        "<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Start date:</b></font>" +
                                    "</td>" +
                                    "<td >" +
                                        Date +
                                    "</td>" +
                            "</tr>" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Project:</b></font>" +
                                    "</td>" +
                                    "<td >" +
                                        Project +
                                    "</td>" +
                            "</tr>" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Build info:</b></font>" +
                                    "</td>" +
                                    "<td>" +
                                        BuildInfo +
                                    "</td>" +
                            "</tr>" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Requested by:</b></font>" +
                                    "</td>" +
                                    "<td>" +
                                        Requestor +
                                    "</td>" +
                            "</tr>" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Total run time:</b></font>" +
                                    "</td>" +
                                    "<td>" +
                                        Duration +
                                    "</td>" +
                            "</tr>" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Overall test result:</b></font>" +
                                    "</td>" +
                                    string.Format("<td>" + " Passed:" + "<font color=\"green\"><b>{0}</b></font>" + " <br> Failed:" + "<font color=\"red\"><b>{1}</b></font></td>", passed, failed) +
                            "</tr>" +
                            "<tr bgcolor=#f1f1f1>" +
                                    "<td>" +
                                        "<font size=\"4\"><b>Test status:</b></font>" +
                                    "</td>" +
                                    "<td align=center>" +
                                        "<p style=\"margin: 5px 0px 0px 0px\">" +
                                            ArrowStatus +
                                        "</p>" +
                                    "</td>" +
                            "</tr>" +
                        "</table>" +
                            "<br><br>");
            return HTMLBody;

        }

        /// <summary>
        /// Opens the per-test table and writes its blue header row with five columns: Test Case,
        /// Status, Duration, Error and Error Message, the last at 35% width. The table is left open
        /// for the rows; InjectHTML_Tail closes it.
        /// </summary>
        public StringBuilder InjectHTML_Body_Table2_Td()
        {
            HTMLBody_Table2_td.Clear();
            HTMLBody_Table2_td.Append(
                        "<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\">" +
                            "<tr bgcolor=#1C6EA4 height=\"40px\">" +
                                    "<td align=center>" +
                                        "<font color=\"white\"><b>Test Case</b></font>" +
                                    "</td>" +
                                    "<td align=center>" +
                                        "<font color=\"white\"><b>Status</b></font>" +
                                    "</td>" +
                                    "<td align=center>" +
                                        "<font color=\"white\"><b>Duration</b></font>" +
                                    "</td>" +
                                    "<td align=center>" +
                                        "<font color=\"white\"><b>Error</b></font>" +
                                    "</td>" +

                                    "<td align=center width=\"35%\">" + "<font color=\"white\"><b>Error Message</b></td></font>" +
                            "</tr>");


            return HTMLBody_Table2_td;
        }

        public StringBuilder InjectHTML_Body_Table2_Tr(string TCName,string Status, string Duration, string Error, string ErrorMesage, string pathToErrorPicture)
        {
            // A thumbnail linked to the image is added only when Status is exactly "failed" and
            // the path differs from "". For example, ("failed", "shot.png") gives a 175-pixel-wide
            // img inside a link to shot.png, while ("passed", "shot.png") or ("failed", "") gives
            // none.
            string Picture = string.Empty;
            if (Status == "failed" & pathToErrorPicture != "") 
            { 
                Picture = string.Format("<a href=\"{0}\">"+"<center><img src=\"{0}\" width=\"175\">"+"</a></center>",pathToErrorPicture); 
            }
            else 
            { 
                Picture = ""; 
            }

            // The builder is shared, so the returned row is overwritten by the next call unless
            // the caller has appended it somewhere first. The texts are encoded, so markup in an
            // error message shows as text.
            HTMLbody_Table2_tr.Clear();
            HTMLbody_Table2_tr.Append(
                            "<tr>" +
                                    "<td>" + WebUtility.HtmlEncode(TCName) + "</td>" +
                                    "<td>" + WebUtility.HtmlEncode(Status) + "</td>" +
                                    "<td>" + WebUtility.HtmlEncode(Duration) + "</td>" +
                                    "<td>" + WebUtility.HtmlEncode(Error) + "</td>" +
                                    "<td>" + Picture + "<br>" + WebUtility.HtmlEncode(ErrorMesage) + "</td>" +
                            "</tr>");

            return HTMLbody_Table2_tr;

        }

        /// <summary>
        /// Closes the per-test table, the body and the document. It is the only fragment that
        /// closes tags opened by the other methods.
        /// </summary>
        public StringBuilder InjectHTML_Tail()
        {
            HTMLTail.Clear();
            HTMLTail.Append("</table>" +
                "</body>" +
                "</html>");
            return HTMLTail;
        }
    }
}
