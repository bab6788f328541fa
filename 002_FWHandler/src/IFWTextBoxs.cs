/*
 * Declares text box operations: clicking by name, by automation ID or through a general lookup,
 * double-clicking, finding, checking existence and visibility, and writing and reading text.
 */
using System.Windows;
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.Input;
using FlaUI.Core.Tools;
using FlaUI.UIA2;
using FlaUI.Core.AutomationElements.Infrastructure;
using FlaUI.Core.Definitions;

namespace FWHandler
{
  public interface IFWTextBoxs
  {
    
    void TextBoxClickByName(string name, int repeatingTime = 0);
    void TextBoxClickByAutomationID(string name, int repeatingTime = 0);
    void TextBoxClickBy(string name, int repeatingTime = 0);
    /// <summary>
    /// Takes no locator, so the call does not name its text box; ReadFromTextBox is the same.
    /// </summary>
    void InsertToTextBox(string text);
    string ReadFromTextBox();
    void TextBoxFind(string value, int repeatingTime = 0);
    void TextBoxDoubleClickBy(string name, int repeatingTime = 0);
    bool TextBoxExist(string name, int repeatingTime = 0);
    bool TextBoxIsVisible(string name, int repeatingTime = 0);
    void TextBoxFindBy(int id);
  }
}
