/*
 * Declares builders that return HTML report pieces as StringBuilder objects: head, a summary
 * table, row parts and tail.
 */
using System.Text;

namespace FWHandler
{
  public interface IHTML
  {
    StringBuilder InjectHTML_Head();
    /// <summary>
    /// Summary table input: date, project, build info, requestor, duration, passed and failed
    /// counts, and an arrow status.
    /// </summary>
    StringBuilder InjectHTML_Body_Table1(string Date, string Project, string BuildInfo, string Requestor, string Duration, int passed, int failed, string ArrowStatus);
    StringBuilder InjectHTML_Body_Table2_Td();
    StringBuilder InjectHTML_Body_Table2_Tr(string TCName, string Status, string Duration, string Error, string ErrorMesage, string pathToErrorPicture);
    StringBuilder InjectHTML_Tail();
  }
}
