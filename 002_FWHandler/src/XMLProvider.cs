namespace FWHandler
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class XMLProvider
    {
        public XMLProvider()
        {

        }
    }
}
