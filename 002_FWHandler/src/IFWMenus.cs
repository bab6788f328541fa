/*
 * Declares menu item operations addressed by a string: invoking, clicking, double-clicking and
 * right-clicking by name, plus existence and visibility checks, each with repeatingTime defaulting
 * to 0.
 */
using FlaUI.Core.AutomationElements;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;
using FlaUI.UIA2;
using System.Windows;

namespace FWHandler
{
  public interface IFWMenus
  {
    void MenuItemInvokeByName(string menuItemName, int repeatingTime = 0);
    void MenuItemClickByName(string menuItemName, int repeatingTime = 0);
    void MenuItemDoubleClickByName(string menuItemName, int repeatingTime = 0);
    void MenuItemRightClickByName(string menuItemName, int repeatingTime = 0);
    bool MenuItemExist(string menuItemid, int repeatingTime = 0);
    bool MenuItemIsVisible(string menuItemid, int repeatingTime = 0);
  }
}
