/*
 * Declares combo box operations that locate the box by a string value: clicking, double-clicking,
 * selecting, checking existence or visibility, and expanding.
 */
using FlaUI.Core.AutomationElements;
using FlaUI.UIA2;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;
using FlaUI.Core;
using System.Windows;

namespace FWHandler
{
  public interface IFWComboBoxes
  {
    void ComboBoxClickBy(string value, int id, int repeatingTime = 0);
    void ComboBoxClickBy(string value, int repeatingTime = 0);
    void ComboBoxDoubleClickBy(string value, int id, int repeatingTime = 0);
    void ComboBoxSelectBy(string value, int id, int repeatingTime = 0);
    /// <summary>
    /// Differs from the overload above only in taking the item as a string itemId instead of an int
    /// id.
    /// </summary>
    void ComboBoxSelectBy(string value, string itemId, int repeatingTime = 0);
    bool ComboBoxExist(string value, int repeatingTime = 0);
    bool ComboBoxIsVisible(string value, int repeatingTime = 0);
    void ComboBoxExpand(string value, int repeatingTime = 0);
  }
}
