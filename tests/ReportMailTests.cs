/*
 * Tests the report pipeline from end to end. XmlTransformer turns a fixed NUnit result file into
 * an HTML table, HtmlReplace turns text markers into tags, Program.Main transforms, copies the
 * results and mails them, and EmailMessage's Main is run through reflection. One SmtpListener
 * serves the whole fixture, and each test reads its own mails from it with NextMail, in the order
 * they were sent. Each test gets a fresh temporary folder holding results/TestResult.xml, which is
 * deleted afterwards, so tests share no files.
 */
using System;
using System.IO;
using System.Reflection;
using NUnit.Framework;
using XmlToHtml;

namespace Tests
{
    /// <summary>
    /// XmlToHtml from an NUnit result file to the mailed report, and EmailMessage's mail, sent to
    /// an SMTP listener on this machine.
    /// </summary>
    [TestFixture]
    public class ReportMailTests
    {
        /// <summary>
        /// Two cases, one passed and one failed, with the totals on the test-run element. The
        /// failure message holds !b…b! and !br markers, which Transform keeps as they are and
        /// HtmlReplace converts, as the tests below assert.
        /// </summary>
        private const string ResultXml =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<test-run id=\"2\" result=\"Failed\" total=\"2\" passed=\"1\" failed=\"1\" skipped=\"0\" start-time=\"2026-12-13 10:00:00Z\" duration=\"1.5\">\n" +
            "  <test-suite type=\"Assembly\" name=\"UITests.dll\" result=\"Failed\">\n" +
            "    <test-case name=\"TC_001\" result=\"Passed\" duration=\"0.5\" />\n" +
            "    <test-case name=\"TC_002\" result=\"Failed\" duration=\"1.0\"><failure><message><![CDATA[!bError:b! text differs !br]]></message></failure></test-case>\n" +
            "  </test-suite>\n" +
            "</test-run>\n";

        /// <summary>
        /// Started once for the fixture in Listen and stopped in StopListening. A mail one test
        /// leaves unread would be returned by the next test's NextMail.
        /// </summary>
        private SmtpListener smtp;
        private string folder;

        [OneTimeSetUp]
        public void Listen()
        {
            smtp = new SmtpListener();
        }

        [OneTimeTearDown]
        public void StopListening()
        {
            smtp.Dispose();
        }

        [SetUp]
        public void MakeFolder()
        {
            // A GUID in the name keeps runs from colliding with each other or with leftovers.
            folder = Path.Combine(Path.GetTempPath(), "xmltohtml-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "results"));
            File.WriteAllText(Path.Combine(folder, "results", "TestResult.xml"), ResultXml);
        }

        [TearDown]
        public void DropFolder()
        {
            // The delete is recursive because tests leave copies and subfolders behind.
            Directory.Delete(folder, true);
        }

        [Test]
        public void TransformWritesTheTotalsAndOneRowPerCase()
        {
            var html = Path.Combine(folder, "report.html");
            XmlTransformer.Transform(Path.Combine(folder, "results", "TestResult.xml"), html);
            var report = File.ReadAllText(html);
            // The summary row holds result, total, passed and failed, taken from the test-run
            // attributes.
            StringAssert.Contains("<td>Failed</td><td>2</td><td>1</td><td>1</td>", report);
            // The duration is copied as the text "1.0", and the marker text is left unconverted at
            // this stage.
            StringAssert.Contains("<td>TC_002</td><td>Failed</td><td>1.0</td><td>!bError:b! text differs !br</td>", report);
        }

        [Test]
        public void ReplaceTurnsTheMarkersIntoTags()
        {
            var html = Path.Combine(folder, "report.html");
            File.WriteAllText(html, "!bError:b! one !br two");
            HtmlReplace.Replace(html);
            // Replace rewrites the file in place, and TrimEnd tolerates trailing whitespace.
            Assert.AreEqual("<b>Error:</b> one <br/> two", File.ReadAllText(html).TrimEnd());
        }

        [Test]
        public void RunCopiesTheResultsAndMailsTheReport()
        {
            var local = NewLocal("local");
            Directory.CreateDirectory(Path.Combine(local, "older"));
            // An old write time leaves "newest" as the most recent subfolder, where the assertions
            // below expect the results to land.
            Directory.SetLastWriteTimeUtc(Path.Combine(local, "older"), new DateTime(2020, 1, 1));
            var html = Path.Combine(folder, "report.html");
            // A screenshot below the results, and a result file of an earlier run in the target.
            Directory.CreateDirectory(Path.Combine(folder, "results", "shots"));
            File.WriteAllText(Path.Combine(folder, "results", "shots", "TC_002.jpg"), "picture");
            // A file already sits in the target, so the FileAssert below shows that it was
            // overwritten.
            File.WriteAllText(Path.Combine(local, "newest", "TestResult.xml"), "earlier");

            // The same path is used for the generated and the mailed HTML, so the mail carries the
            // freshly transformed report. An exit code of 0 means success.
            Assert.AreEqual(0, Run(html, html, local));

            FileAssert.AreEqual(Path.Combine(folder, "results", "TestResult.xml"), Path.Combine(local, "newest", "TestResult.xml"));
            FileAssert.Exists(Path.Combine(local, "newest", "shots", "TC_002.jpg"));
            var mail = smtp.NextMail();
            StringAssert.Contains("Subject: Devtools Automation Test Report", mail);
            // Unlike the Transform test, the mailed body has its markers converted to tags.
            StringAssert.Contains("<td>TC_002</td><td>Failed</td><td>1.0</td><td><b>Error:</b> text differs <br/></td>", mail);
        }

        [Test]
        public void AnEmptyOrUnreadableReportBringsTheFailureMails()
        {
            var empty = Path.Combine(folder, "empty.html");
            File.WriteAllText(empty, "");
            // The report is generated normally, but the mailed path points at an empty file, which
            // selects the "no test started" failure mail.
            Run(Path.Combine(folder, "report.html"), empty, NewLocal("a"));
            var mail = smtp.NextMail();
            StringAssert.Contains("Subject: ! Devtools Automation Test Report Failed", mail);
            StringAssert.Contains("No test was correctly started", mail);

            // A mailed path that does not exist gives the other failure mail, which names the
            // exception.
            Run(Path.Combine(folder, "report.html"), Path.Combine(folder, "missing.html"), NewLocal("b"));
            mail = smtp.NextMail();
            StringAssert.Contains("Subject: ! Devtools Automation Test Report Failed", mail);
            StringAssert.Contains("Unable to retrieve collected TestData", mail);
            StringAssert.Contains("FileNotFoundException", mail);
        }

        [Test]
        public void EmailMessageMailsTheFailureOrCopiesAndMailsTheReport()
        {
            // No result directories exist yet in the working folder, so this run sends the failure
            // mail with DirectoryNotFoundException.
            RunEmailMessage();
            var mail = smtp.NextMail();
            StringAssert.Contains("Subject: ! Devtools Automation Test Report Failed", mail);
            StringAssert.Contains("qa.lead@company.example", mail);
            StringAssert.Contains("DirectoryNotFoundException", mail);

            // Without MONO_IOMAP the program's Windows paths are names in the working folder.
            var share = @"\\buildshare.example\UITests\Devtools\Test_Results\";
            var result = @"C:\_UITest\Result\";
            // run1 is the only subfolder of the share, so the screenshot copy is expected there.
            Directory.CreateDirectory(Path.Combine(folder, share, "run1"));
            Directory.CreateDirectory(Path.Combine(folder, result, "shots"));
            // Plain concatenation is used here, not Combine, so the file name is the result string
            // followed directly by TestResult.html.
            File.WriteAllText(Path.Combine(folder, result + "TestResult.html"), "<p>report</p>");
            File.WriteAllText(Path.Combine(folder, result, "shots", "TC_002.jpg"), "picture");
            RunEmailMessage();
            StringAssert.Contains("Subject: Devtools Automation Test Report", smtp.NextMail());
            FileAssert.Exists(Path.Combine(folder, share + "run1", "shots", "TC_002.jpg"));
        }

        private void RunEmailMessage()
        {
            // Main is non-public and static, so it is reached through reflection. Any exception it
            // throws surfaces as a TargetInvocationException.
            var main = Assembly.Load("EmailMessage").GetType("EmailMessage.Email").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var working = Environment.CurrentDirectory;
            // The program's relative paths resolve against the current directory, so it is pointed
            // at the temp folder. The finally block restores it even when Main throws, so later
            // tests keep their own directory.
            Environment.CurrentDirectory = folder;
            try
            {
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Environment.CurrentDirectory = working;
            }
        }

        private string NewLocal(string name)
        {
            // Creates name/newest under the temp folder and returns the path of name, which serves
            // as -LocalPath.
            var local = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.Combine(local, "newest"));
            return local;
        }

        private int Run(string html, string mailedHtml, string local)
        {
            return Program.Main(new[]
            {
                "-InputXml", Path.Combine(folder, "results", "TestResult.xml"), "-OutputHtml", html,
                "-ResultDir", Path.Combine(folder, "results"),
                "-LocalPath", local, "-PathToHtmlResultLocal", mailedHtml,
                "-MailPath", "127.0.0.1", "-MailFrom", "automat@localhost",
            });
        }
    }
}
