/*
 * Rewrites a file in place, turning the markers !br, !b and b! into <br/>, <b> and </b>. The whole
 * text is read into the static HtmlFile property, then written back to the same path through a
 * second stream.
 */
using System.IO;
using System.Text;

namespace XmlToHtml
{
    public static class HtmlReplace
    {
        private static string HtmlFile { get; set; }

        public static void Replace(string pathWay)
        {
            using (Stream copyStream = new FileStream(pathWay, FileMode.Open))
            {
                using (StreamReader copyReader = new StreamReader(copyStream, Encoding.UTF8))
                {
                    // !br is replaced before !b, so "!br" becomes "<br/>" rather than "<b>r".
                    HtmlFile = copyReader.ReadToEnd().Replace("!br", @"<br/>").Replace("!b", @"<b>").Replace("b!","</b>");
                }
            }

            using (Stream copyStreamTwo = new FileStream(pathWay, FileMode.Open))
            {
                using (StreamWriter copyWriter = new StreamWriter(copyStreamTwo, Encoding.UTF8))
                {
                    copyWriter.WriteLine(HtmlFile);
                }
            }
        }
    }
}
