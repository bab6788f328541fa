/*
 * Wraps an IFWTextBoxs controller for finding, clicking and querying text boxes and for reading or
 * writing their text. Finders and clicks return a new TextBoxHandler over the same controller so
 * calls chain. The Text property reads from and writes to the controller on every access.
 */
namespace FWHandler
{
    public class TextBoxHandler
    {
        #region controller

        private IFWTextBoxs controller;

        public TextBoxHandler(IFWTextBoxs controller)
        {
            this.controller = controller;
        }

        #endregion

        /// <summary>
        /// Holds the last text read or written. The getter always reads afresh from the controller,
        /// so this value is not used as a cache.
        /// </summary>
        private string text;
        /// <summary>
        /// Neither accessor takes an element name; they act on whatever ReadFromTextBox and
        /// InsertToTextBox target in the controller.
        /// </summary>
        public string Text
        {
            get
            {
                text = controller.ReadFromTextBox();
                return text;
            }
            set
            {
                text = value;
                controller.InsertToTextBox(text);
            }
        }

        public TextBoxHandler Click(string name, int repeatingTime = 0)
        { controller.TextBoxClickBy(name, repeatingTime);return new TextBoxHandler(controller); }

        public TextBoxHandler DoubleClick(string name, int repeatingTime = 0)
        { controller.TextBoxDoubleClickBy(name, repeatingTime); return new TextBoxHandler(controller); }

        public TextBoxHandler ClickByName(string name, int repeatingTime = 0)
        { controller.TextBoxClickByName(name, repeatingTime); return new TextBoxHandler(controller); }

        public TextBoxHandler ClickByAutomationId(string name, int repeatingTime = 0)
        { controller.TextBoxClickByAutomationID(name, repeatingTime); return new TextBoxHandler(controller); }

        public TextBoxHandler Find(string name, int repeatingTime = 0)
        { controller.TextBoxFind(name, repeatingTime); return new TextBoxHandler(controller); }

        /// <summary>
        /// Unlike the other finders, Find by int id goes to TextBoxFindBy and takes no
        /// repeatingTime.
        /// </summary>
        public TextBoxHandler Find(int id)
        { controller.TextBoxFindBy(id); return new TextBoxHandler(controller); }

        public bool IsVisible(string value, int repeatingTime = 0)
        { if (controller.TextBoxIsVisible(value, repeatingTime)) { return true; } else return false; }

        public bool Exist(string value, int repeatingTime = 0)
        { if (controller.TextBoxExist(value, repeatingTime)) { return true; } else return false; }
    
    }
}
