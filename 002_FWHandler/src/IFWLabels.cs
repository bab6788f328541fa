/*
 * Declares label operations that locate a label by a string value: clicking, double-clicking,
 * reading its name, and checking existence or visibility, each with repeatingTime defaulting to 0.
 */
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using FlaUI.UIA2;
using System.Windows;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;

namespace FWHandler
{
  public interface IFWLabels
  {
    void LabelClickBy(string value, int repeatingTime = 0);
    void LabelDoubleClickBy(string value, int repeatingTime = 0);
    string LabelGetName(string value, int repeatingTime = 0);
    bool LabelExist(string value, int repeatingTime = 0);
    bool LabelIsVisible(string value, int repeatingTime = 0);
  }
}
