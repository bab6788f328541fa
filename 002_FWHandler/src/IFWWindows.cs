/*
 * Declares window and element operations: finding an element, its children or its descendants by
 * name, selecting by int id, reading element and window names, checking existence and visibility,
 * maximizing or minimizing the window, reading height and width, and clicking elements.
 */
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using FlaUI.UIA2;
using System.Windows;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;
using FWHandler;

namespace FWHandler
{
  public interface IFWWindows
  {
    void FindElementBy(string name, int repeatingTime = 0);
    void FindAllChildrenBy(string name, int repeatingTime = 0);
    void FindAllDescendentsBy(string name, int repeatingTime = 0);
    void SelectSpecificId(int id);
    string GetElementName(string value, int repeatingTime = 0);
    bool ElementExist(string value, int repeatingTime = 0);
    /// <summary>
    /// The only member whose optional int is named timing rather than repeatingTime.
    /// </summary>
    string GetWindowName(int timing = 0);
    void WindowMaximize();
    void WindowMinimaze();
    bool ElementIsVisible(string value, int repeatingTime = 0);
    bool ElementIsVisible(string value, int id, int repeatingTime = 0);
    double GetHeight();
    double GetWidth();
    /// <summary>
    /// This and the next three members take an int id alongside the value, as does the second
    /// GetElementName overload.
    /// </summary>
    void ElementClickBy(string value, int id, int repeatingTime = 0);
    void ElementFindBy(string value, int id, int repeatingTime = 0);
    void ElementDoubleClickBy(string value, int id, int repeatingTime = 0);
    void ElementRightClickBy(string value, int id, int repeatingTime = 0);
    string GetElementName(string value, int id, int repeatingTime = 0);
  }
}
