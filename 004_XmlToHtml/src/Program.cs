using McMaster.Extensions.CommandLineUtils;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.Principal;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace XmlToHtml
{
    public static class Program
    {        
        //Entry point of the program, attaching XMLController class to Execute.
        public static int Main(string[] args) => CommandLineApplication.Execute<XMLController>(args);      
    }
    //class to handle CMD parameters.      
    public class XMLController
    {
        //token for xml
        [Option(ShortName = "InputXml")]
        public string InputXml { get; }
        //token for html
        [Option(ShortName = "OutputHtml")]
        public string OutputHtml { get; }
        //token for FileVersion (path to .exe)
        [Option(ShortName = "FileVersion")]
        public string FileVersion { get; }
        //token for ServerPath
        [Option(ShortName = "ServerPath")]
        public string ServerPath { get; }
        //token for ResultDir (path to current results)
        [Option(ShortName = "ResultDir")]
        public string ResultDir { get; }
        //token for local path for copying
        [Option(ShortName = "LocalPath")]
        public string LocalPath { get; }
        //token for path to local html
        [Option(ShortName = "PathToHtmlResultLocal")]
        public string PathToHtmlResultLocal { get; }
        //token for email report path
        [Option(ShortName = "MailPath")]
        public string MailPath { get; }
        //token for sender email
        [Option(ShortName = "MailFrom")]
        public string MailFrom { get; }

        //Run parsed values
        public void OnExecute()
        {            
            XmlTransformer.Transform(InputXml, OutputHtml);
            HtmlReplace.Replace(OutputHtml);
            // Account name decides between share copy and local copy, and is checked again when
            // addressing mail.
            string buildServer = WindowsIdentity.GetCurrent().Name;
            string htmlResultFile;
            //Prepare copy to the automation server where the rest of the package is located
            if (buildServer == @"BUILD-SERVER\user")
            {
                FileVersionInfo release = FileVersionInfo.GetVersionInfo(FileVersion);
                //Removing build nubmer from version -> 5.6.1111.33333
                string releaseRemoveBuildNumber = release.ProductVersion.Split(' ')[0];
                string resultDir = ResultDir;
                string destinationPath = ServerPath + @"\" + releaseRemoveBuildNumber;
                foreach (string pathResult in Directory.GetFiles(resultDir, "*", SearchOption.AllDirectories))
                {
                    // The file keeps its path below the result folder, with or without a trailing
                    // separator on ResultDir; missing subfolders are created and a file of the same
                    // name is overwritten.
                    string pathDestination = Path.Combine(destinationPath, pathResult.Substring(resultDir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                    new FileInfo(pathDestination).Directory.Create();
                    File.Copy(pathResult, pathDestination, true);
                }
            }
            //Else this will copy package to build server for testing automation ##ONLY##
            else
            {
                string localPath = LocalPath;
                string outputResultDir = ResultDir;
                //Debug directory for latest build results
                DirectoryInfo info = new DirectoryInfo(localPath).GetDirectories("*", SearchOption.TopDirectoryOnly).OrderByDescending(d => d.LastWriteTimeUtc).First();
                string copyLocalPath = Path.Combine(localPath, info.Name);
                foreach (string pathResult in Directory.GetFiles(outputResultDir, "*", SearchOption.AllDirectories))
                {
                    // As on the server branch, the file keeps its path below the result folder.
                    string pathDestination = Path.Combine(copyLocalPath, pathResult.Substring(outputResultDir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                    new FileInfo(pathDestination).Directory.Create();
                    File.Copy(pathResult, pathDestination, true);
                }
            }

            //Read XML file for test status
            XmlDocument xl = new XmlDocument();
            xl.Load(InputXml);
            // Absolute XPath to the first top-level test-suite; root is null if the document lacks
            // it, which throws on the next line outside the try block.
            XmlNode root = xl.DocumentElement.SelectSingleNode("/test-run" + "/test-suite");
            // Null when the attribute is missing; a null result takes the non-failed mail branch.
            string testRunResult = root.Attributes["result"]?.InnerText;

            //Trying to read html file for email report, if not possible send mail error
            try
            {
                // Read failure is caught below and reported by mail with the exception text.
                htmlResultFile = File.ReadAllText(PathToHtmlResultLocal);
                // An empty report means no test ran, so an error notice is sent instead of the
                // report.
                if (string.IsNullOrEmpty(htmlResultFile))
                {
                    MailMessage exceptionMail = new MailMessage();
                    SmtpClient smtpExceptionHost = new SmtpClient(MailPath);
                    exceptionMail.From = new MailAddress(MailFrom);
                    if (buildServer == @"BUILD-SERVER\user")
                    {
                        exceptionMail.To.Add("test-reports@mail.example");
                    }
                    else
                    {
                        exceptionMail.To.Add("test-reports@mail.example");
                    }
                    exceptionMail.Subject = "! Devtools Automation Test Report Failed";
                    exceptionMail.IsBodyHtml = true;
                    string exceptionMessage = @"<b>No test was correctly started. Please check the test enviroment.</b>";
                    exceptionMail.Body = exceptionMessage;
                    smtpExceptionHost.Port = 25;
                    smtpExceptionHost.Send(exceptionMail);
                }
                else
                {
                    MailMessage validResultMail = new MailMessage();
                    SmtpClient smtpResultHost = new SmtpClient(MailPath);
                    validResultMail.From = new MailAddress(MailFrom);
                    // Only these two spellings count as failure; any other casing is treated as
                    // passed.
                    if (testRunResult == "Failed" || testRunResult == "failed")
                    {
                        if (buildServer == @"BUILD-SERVER\user")
                        {
                            validResultMail.To.Add("test-reports@mail.example");
                        }
                        else
                        {
                            validResultMail.To.Add("test-reports@mail.example");
                        }
                    }
                    else
                    {
                        validResultMail.To.Add("test-reports@mail.example");
                    }
                    validResultMail.Subject = "Devtools Automation Test Report";
                    validResultMail.IsBodyHtml = true;
                    validResultMail.Body = htmlResultFile;
                    smtpResultHost.Port = 25;
                    smtpResultHost.Send(validResultMail);
                }
            }
            //Just console write, for shearching issues in log, if email server sends mail but the email will be empty or failed
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                MailMessage exceptionMail = new MailMessage();
                SmtpClient smtpExceptionHost = new SmtpClient(MailPath);
                exceptionMail.From = new MailAddress(MailFrom);
                if (buildServer == @"BUILD-SERVER\user")
                {
                    exceptionMail.To.Add("test-reports@mail.example");
                }
                else
                {
                    exceptionMail.To.Add("test-reports@mail.example");
                }
                exceptionMail.Subject = "! Devtools Automation Test Report Failed";
                exceptionMail.IsBodyHtml = true;
                // Full exception text, including stack trace, goes into the HTML body.
                string exceptionMessage = @"<html><body><b>Unable to retrieve collected TestData. Please check the test enviroment</b><br><br>" + $"{e}" + "</body></html>";
                exceptionMail.Body = exceptionMessage;
                smtpExceptionHost.Port = 25;
                smtpExceptionHost.Send(exceptionMail);
            }
        }
    }
}
