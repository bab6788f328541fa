/*
 * Declares one wait operation on a progress bar located by a string value.
 */
using FlaUI.Core;
using FlaUI.Core.AutomationElements;
using FlaUI.Core.Tools;
using FlaUI.UIA2;

namespace FWHandler
{
  public interface IFWProgressBar
  {
    void ProgressWaitBy(string value, int repeatingTime = 0);
  }
}
