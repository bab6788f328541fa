/*
 * Defines the exception type for an element that cannot be found and a helper that builds its
 * message by putting an element id into a fixed text.
 */
using System;
using FWHandler;


namespace FWHandler
{
    internal class ExceptionMessagesProvider 
    {
        private static string Message1 = "Message was thrown because element with id: {0} was not found or does not exist, try add timing, or find another element";

        public static string CreateMessage(string elementId)
        {
            // For example, "btnOk" yields the fixed text with btnOk in place of {0}.
            return string.Format(Message1, elementId);
        }

    }

    public class ElementNotFoundException : Exception
    {
        public ElementNotFoundException()
        {

        }

        public ElementNotFoundException(string message)
            : base(message)
        {

        }
    }
}
