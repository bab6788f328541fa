/*
 * Unit tests for FWHandler. They cover LoggerHandler, which uses HTMLProvider to gather case rows
 * and a summary into an HTML file, HTMLProvider's row and summary builders, FileHandler's read,
 * copy, zip and delete helpers, and Retry.Do. Each test works in its own temporary folder, created
 * in SetUp and deleted recursively in TearDown.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using FWHandler;
using NUnit.Framework;

namespace Tests
{
    /// <summary>
    /// The HTML report, the file helpers and the retry helper of FWHandler.
    /// </summary>
    [TestFixture]
    public class ReportTests
    {
        private string folder;

        [SetUp]
        public void MakeFolder()
        {
            folder = Path.Combine(Path.GetTempPath(), "fwhandler-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
        }

        [TearDown]
        public void DropFolder()
        {
            Directory.Delete(folder, true);
        }

        [Test]
        public void LoggerWritesTheSummaryAndOneRowPerCase()
        {
            var logger = new LoggerHandler(new HTMLProvider());
            logger.Safe_TC("TC_1", "passed", "1s", "", "", "");
            logger.Safe_TC("TC_2", "failed", "2s", "Error", "Expected <x> & y", "shot.jpg");
            logger.Save_TS("2026-01-01", "Notepad", "5668", "user", "3s", 1, 1, "fail");
            var report = Path.Combine(folder, "report.html");
            // Rows and summary are gathered first, and Finalize then writes the whole document to
            // the given path.
            logger.Finalize(report);

            var html = File.ReadAllText(report);
            StringAssert.StartsWith("<!DOCTYPE html>", html);
            StringAssert.Contains("<td>TC_1</td><td>passed</td>", html);
            StringAssert.Contains("<img src=\"shot.jpg\"", html);
            // The message is HTML-escaped and placed after a line break that follows the error
            // text.
            StringAssert.Contains("<br>Expected &lt;x&gt; &amp; y</td>", html);
            // The "fail" summary status gives the red colour.
            StringAssert.Contains("COLOR:red", html);
            StringAssert.EndsWith("</table></body></html>", html.TrimEnd());
        }

        [Test]
        public void RowPictureOnlyForAFailedCaseWithAPicture()
        {
            var html = new HTMLProvider();
            StringAssert.Contains("<img", html.InjectHTML_Body_Table2_Tr("a", "failed", "", "", "", "x.jpg").ToString());
            // The picture check is case-sensitive, so only "failed" gets an image and "Failed"
            // does not.
            StringAssert.DoesNotContain("<img", html.InjectHTML_Body_Table2_Tr("a", "Failed", "", "", "", "x.jpg").ToString());
            StringAssert.DoesNotContain("<img", html.InjectHTML_Body_Table2_Tr("a", "failed", "", "", "", "").ToString());
            // The "pass" status selects green.
            StringAssert.Contains("COLOR:green", html.InjectHTML_Body_Table1("", "", "", "", "", 1, 0, "pass").ToString());
        }

        [Test]
        public void FileHelpersReadCopyZipAndDelete()
        {
            var paths = Path.Combine(folder, "paths.txt");
            // Writes three lines, which the reads below pick out by position.
            FileHandler.WriteTo(paths, "app\nproject\nthird line");
            Assert.AreEqual("app", FileHandler.ReadAppPath(paths));
            Assert.AreEqual("project", FileHandler.ReadProjectPath(paths));
            // The index is zero-based, so 2 is the third line.
            Assert.AreEqual("third line", FileHandler.ReadSpecificText(paths, 2));
            // The string overload returns every line containing "r", in file order; "app" has
            // none.
            CollectionAssert.AreEqual(new[] { "project", "third line" }, FileHandler.ReadSpecificText(paths, "r"));
            Assert.AreEqual("app", FileHandler.ReadFirstLine(paths));
            Assert.AreEqual("third line", FileHandler.ReadLastLine(paths));
            // paths.txt is the only file in the folder, so it is also the last one created.
            Assert.AreEqual(paths, FileHandler.OpenLastCreatedFile(folder));

            var copy = Path.Combine(folder, "copy");
            Directory.CreateDirectory(Path.Combine(copy, "sub"));
            FileHandler.FileCopy(paths, Path.Combine(copy, "sub", "paths.txt"));
            // Unlike the readers, FileCopy lets a missing source throw.
            Assert.Throws<FileNotFoundException>(() => FileHandler.FileCopy(Path.Combine(folder, "missing.txt"), Path.Combine(copy, "missing.txt")));
            var zip = Path.Combine(folder, "copy.zip");
            // The zip holds sub/paths.txt, so extraction has to recreate the subfolder.
            ZipFile.CreateFromDirectory(copy, zip);
            var unzipped = Path.Combine(folder, "unzipped");
            FileHandler.UnzipFile(zip, unzipped);
            Assert.AreEqual("app", FileHandler.ReadFirstLine(Path.Combine(unzipped, "sub", "paths.txt")));
            var mirror = Path.Combine(folder, "mirror");
            FileHandler.CopyAllFiles(copy, mirror);
            Assert.AreEqual("paths.txt", FileHandler.FirstFileName(Path.Combine(mirror, "sub")));

            FileHandler.DeleteAll(copy);
            // DeleteAll removes the contents, and the folder itself remains to be reported as
            // empty.
            Assert.IsTrue(FileHandler.IsDirectoryEmpty(copy));
            FileHandler.DeleteFile(paths);
            Assert.IsFalse(File.Exists(paths));
        }

        [Test]
        public void FileHelpersAnswerAMissingFileWithoutThrowing()
        {
            var missing = Path.Combine(folder, "missing.txt");
            FileHandler.WriteTo(Path.Combine(folder, "paths.txt"), "app\nproject");
            FileHandler.ReadAppPath(Path.Combine(folder, "paths.txt"));
            // A missing file gives null from each single-value reader, an empty collection from
            // the search and an empty string from FirstFileName. DeleteFile, and UnzipFile with an
            // empty archive path, throw nothing.
            Assert.IsNull(FileHandler.ReadAppPath(missing));
            Assert.IsNull(FileHandler.ReadProjectPath(missing));
            Assert.IsNull(FileHandler.ReadSpecificText(missing, 0));
            CollectionAssert.IsEmpty(FileHandler.ReadSpecificText(missing, "x"));
            Assert.IsNull(FileHandler.ReadFirstLine(missing));
            Assert.IsNull(FileHandler.ReadLastLine(missing));
            Assert.IsNull(FileHandler.OpenLastCreatedFile(missing));
            Assert.AreEqual(string.Empty, FileHandler.FirstFileName(missing));
            FileHandler.DeleteFile(missing);
            FileHandler.UnzipFile("", folder);
        }

        [Test]
        public void RetryDoRunsUntilTheActionSucceeds()
        {
            var calls = 0;
            var result = Retry.Do(() =>
            {
                // The action throws on calls 1 and 2 and returns on call 3, so a result of 3 shows
                // two retries, each after a 10 ms wait.
                if (++calls < 3) throw new InvalidOperationException("not yet");
                return calls;
            }, TimeSpan.FromMilliseconds(10));
            Assert.AreEqual(3, result);
        }

        [Test]
        public void RetryDoGathersEveryFailure()
        {
            var calls = 0;
            var error = Assert.Throws<AggregateException>(() =>
                Retry.Do(() => throw new InvalidOperationException("attempt " + ++calls), TimeSpan.Zero, 2));
            CollectionAssert.AreEqual(new[] { "attempt 1", "attempt 2" }, error.InnerExceptions.Select(e => e.Message));
        }
    }
}
