/*
 * Declares low-level input: jumping or slowly moving the mouse, scrolling, clicking, and typing
 * single characters or special keys.
 */
using FlaUI.Core;
using FlaUI.Core.Definitions;
using FlaUI.Core.Input;
using FlaUI.Core.Shapes;
using System.Windows;

namespace FWHandler
{
  public interface IFWInputs
  {
    void MouseJump(int x, int y);
    
    void MouseSlowMoveBy(int x, int y);
    
    void KeyBoardType(char c);

    void MouseScroll(int x);

    void KeyBoardTypeSpecialKeys(EnumProviderPressSpecialKeys keys);

    void MouseClick();
  }
}
