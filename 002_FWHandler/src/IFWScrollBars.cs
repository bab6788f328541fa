/*
 * Declares vertical scrolling of an element chosen by int id, with the scroll kind given by
 * EnumProviderScrollBarsVertical.
 */
using FlaUI.Core.AutomationElements;
using FlaUI.Core.Definitions;
using FlaUI.UIA2;

namespace FWHandler
{
  public interface IFWScrollBars
  {
    void VerticalScrollBy(int id, EnumProviderScrollBarsVertical type);
  }
}
