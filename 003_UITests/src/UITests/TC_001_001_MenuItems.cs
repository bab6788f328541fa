/*
 * Registers the test's method name through InitUiTest, then clicks the "Soubor" menu item with
 * wait 2000; nothing is asserted.
 */
using NUnit.Framework;
using System.Reflection;
using FWHandler;
namespace UITests
{
    [TestFixture]
    class TC_001_001_MenuItems : UITestFixture
    {
        [Test]
        public void TC_001_001_ClickOnMenuItemsAndCheckIsSomethingHappend()
        {
            InitUiTest(MethodBase.GetCurrentMethod().Name);
            MenuItem.Click("Soubor", 2000);
        }
    }
}
