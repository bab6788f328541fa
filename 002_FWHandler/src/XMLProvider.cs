/*
 * Implements IXML with an empty constructor and adds no members of its own.
 */
namespace FWHandler
{
    public class XMLProvider : IXML
    {
        public XMLProvider()
        {

        }
    }
}
