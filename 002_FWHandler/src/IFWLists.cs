/*
 * Declares list operations: clicking or double-clicking a list by value plus an int id, clicking
 * or double-clicking a list item by value, and existence checks.
 */
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;
using FlaUI.UIA2;
using System.Windows;

namespace FWHandler
{
  public interface IFWLists
  {
    void ListClickBy(string value, int id, int repeatingTime = 0);
    void ListDoubleClickBy(string value, int id, int repeatingTime = 0);
    void ListItemClickBy(string value, int repeatingTime = 0);
    void ListItemDoubleClickBy(string value, int repeatingTime = 0);
    bool ListItemExist(string value, int repeatingTime = 0);
    /// <summary>
    /// Same check as the line above, with an int id passed as well.
    /// </summary>
    bool ListItemExist(string value, int id, int repeatingTime = 0);
    bool ListExist(string value, int repeatingTime = 0);
  }
}
