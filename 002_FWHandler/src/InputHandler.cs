/*
 * Forwards keyboard and mouse input (typing a character or a special key, scrolling, moving the
 * pointer, clicking) to an IFWInputs controller. Each call returns a new InputHandler over the
 * same controller for chaining.
 */
namespace FWHandler
{
    public class InputHandler
    {
        #region
        private IFWInputs controller;

        public InputHandler(IFWInputs controller)
        {
            this.controller = controller;
        }
        #endregion

        public InputHandler KeyBoardType(char c)
        { controller.KeyBoardType(c); return new InputHandler(controller); }

        public InputHandler MouseScroll(int x)
        { controller.MouseScroll(x); return new InputHandler(controller); }

        public InputHandler MouseJump(int x, int y)
        { controller.MouseJump(x, y); return new InputHandler(controller); }

        /// <summary>
        /// Takes one of the EnumProviderPressSpecialKeys values; the key press itself is done by
        /// the controller.
        /// </summary>
        public InputHandler KeyBoardSpecialType(EnumProviderPressSpecialKeys Key)
        { controller.KeyBoardTypeSpecialKeys(Key); return new InputHandler(controller); }

        public InputHandler MouseClick()
        { controller.MouseClick();  return new InputHandler(controller); }
    }
}
