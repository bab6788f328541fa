/*
 * Runs once after a UI test run: it reads the local HTML test report, copies the whole local
 * result folder into the most recently written subfolder of the results share, and then mails the
 * report. A missing report, a share with no subfolders, or any copy error goes to the catch block,
 * which mails a failure notice with the exception text. An empty report still sends a mail, but
 * with a short failure notice in place of the report. The report is read before any copying, so a
 * missing report means nothing is copied.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;

namespace EmailMessage
{
    class Email
    {
        static void Main(string[] args)
        {
            try
            {
                string htmltext;
                string scrDir = @"\\buildshare.example\UITests\Devtools\Test_Results\";
                // Only direct subfolders are considered, and the one with the latest write time
                // wins; First throws if the share has none, which sends the catch-block mail.
                System.IO.DirectoryInfo directoryInfo = new System.IO.DirectoryInfo(scrDir).GetDirectories("*", SearchOption.TopDirectoryOnly).OrderByDescending(d => d.LastWriteTimeUtc).First();
                htmltext = File.ReadAllText(@"C:\_UITest\Result\TestResult.html");

                string sourcePath = @"C:\_UITest\Result\";
                // The share root plus the newest folder's name.
                string copyPath = scrDir + directoryInfo.Name;
                foreach (string filePath in Directory.GetFiles(sourcePath, "*", SearchOption.AllDirectories))
                {
                    // Subpaths under the result folder are kept: missing subfolders are created and
                    // a file of the same name is overwritten.
                    string target = Path.Combine(copyPath, filePath.Substring(sourcePath.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                    new FileInfo(target).Directory.Create();
                    File.Copy(filePath, target, true);
                }

                // Only a zero-length report takes this branch; a report of whitespace alone is
                // sent as is by the else branch.
                if (string.IsNullOrEmpty(htmltext))
                {
                    MailMessage mail = new MailMessage();
                    SmtpClient SmtpServer = new SmtpClient("mail.company.example");

                    mail.From = new MailAddress("Automat@company.example");
                    // The comma-separated string is split into separate recipients.
                    mail.To.Add("qa.lead@company.example, qa.tester@company.example");
                    mail.Subject = "! Devtools Automation Test Report Failed";
                    mail.IsBodyHtml = true;
                    string html = "<b>No test was correctly started. Please check the test enviroment.</b>";
                    mail.Body = html;
                    SmtpServer.Port = 25;
                    SmtpServer.Send(mail);
                }
                else
                {
                    MailMessage mail = new MailMessage();
                    SmtpClient SmtpServer = new SmtpClient("mail.company.example");

                    mail.From = new MailAddress("Automat@company.example");
                    mail.To.Add("qa.lead@company.example, qa.tester@company.example");
                    mail.Subject = "Devtools Automation Test Report";
                    mail.IsBodyHtml = true;
                    // The report file's HTML becomes the mail body unchanged.
                    mail.Body = htmltext;
                    SmtpServer.Port = 25;
                    SmtpServer.Send(mail);
                }

            }

            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);

                MailMessage mail = new MailMessage();
                SmtpClient SmtpServer = new SmtpClient("mail.company.example");

                mail.From = new MailAddress("Automat@company.example");
                mail.To.Add("qa.lead@company.example, qa.tester@company.example");
                mail.Subject = "! Devtools Automation Test Report Failed";
                mail.IsBodyHtml = true;
                // Joining ex into the string adds its full text, with type, message and stack
                // trace.
                string html = "<html><body><b>Unable to retrieve collected TestData. Please check the test enviroment</b><br><br>"+ex+"</body></html>";
                mail.Body = html;
                SmtpServer.Port = 25;
                // An exception thrown here is not caught and ends the program.
                SmtpServer.Send(mail);
            }
        }
    }
}
