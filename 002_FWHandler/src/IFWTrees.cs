/*
 * Declares tree operations: clicking a tree item by value or a tree by value and int id, finding a
 * tree, and checking whether an item exists.
 */
using FlaUI.Core.AutomationElements;
using FlaUI.Core.Definitions;
using FlaUI.UIA2;
using System.Windows;

namespace FWHandler
{
  public interface IFWTrees
  {
    void TreeItemClickBy(string value, int repeatingTime = 0);
    void TreeFindBy(string value, int repeatingTime = 0);
    bool TreeItemExist(string value, int repeatingTime = 0);
    /// <summary>
    /// Unlike every other member here, repeatingTime has no default and must be passed.
    /// </summary>
    void TreeClickBy(string value, int id, int repeatingTime);
  }
}
