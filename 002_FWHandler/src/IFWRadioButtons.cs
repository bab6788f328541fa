/*
 * Declares radio button operations keyed by a string value: clicking through a general lookup, by
 * name or by automation ID, double-clicking, and reading checked state, existence or visibility.
 */
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using FlaUI.UIA2;
using System.Windows;

namespace FWHandler
{
  public interface IFWRadioButtons
  {
    void RadioButtonClickBy(string value, int repeatingTime = 0);
    void RadioButtonDoubleClickBy(string value, int repeatingTime = 0);
    bool RadioIsChecked(string value, int repeatingTime = 0);
    void RadioButtonClickByName(string value, int repeatingTime = 0);
    void RadioButtonClickByAutoID(string value, int repeatingTime = 0);
    bool RadioButtonExist(string value, int repeatingTime = 0);
    bool RadioButtonIsVisible(string value, int repeatingTime = 0);
  }
}
