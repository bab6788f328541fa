/*
 * Checks the Explore Log Folder command and the log files under C:\Logs. Setup sets the site,
 * starts the app and empties C:\Logs once for the whole fixture. Each test first calls
 * TC_006_000_Dummy, which adds a project by source path so that a log exists. Each test then
 * checks the menu item, the name of the newest log file, or that the folder stays empty after
 * deletion.
 */
using FWHandler;
using NUnit.Framework;
using System;
using System.Reflection;


namespace UITests
{
	[TestFixture]
	public class TestExample3 : UITestFixture
	{



		[OneTimeSetUp]
		public override void PreCondition()
		{
            // As in TestExample2, the site name is set before base.PreCondition starts the app.
            Environment.SetEnvironmentVariable("FDT_SITENAME", "Sylenia-test");
            base.PreCondition();
			FileHandler.DeleteAll(@"C:\Logs"); //Очищаем папку с логами, чтобы проверить на наличие лога выбранного формфактора. 
        }


		//Запускаем формфактор, чтобы сгенерировался лог. 
		public void TC_006_000_Dummy()
		{
			// This method has no Test attribute, so it runs only when a test calls it, repeating
			// the whole source-path wizard each time.
			MenuItem.Invoke("File", waitStandart).Invoke("Show Welcome Screen", waitStandart);
			Button.Click("labelAddProject", waitStandart);
			MenuItem.Click("Output Log", 0);


			RadioButton.Click("radioButton2", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			Button.Invoke("buttonNext", 0);
			// Passes only when the Synchronize element exists, waiting waitStandart rather than
			// waitSlow.
			Assert.False(!Window.ElementExists("Synchronize", waitStandart));

			
		}




		[Test]
		public void TC_006_001_ClickOnMenuItemAndCheckIfCorrectWindowOpen()

		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);

			TC_006_000_Dummy();

			Assert.True(MenuItem.Exist("Explore Log Folder", waitStandart),GuesErrorProvider.ElementNotExistError);
			MenuItem.Invoke("Tools", 0).Invoke("Explore Log Folder", 0);
			// Brings the app back to the foreground after the log folder has been opened.
			App.SetForeground();
			
		}




		[Test]
		public void TC_006_002_CheckIfCorrectTxtExist()

		{

			InitUiTest(MethodBase.GetCurrentMethod().Name);

			TC_006_000_Dummy();
			MenuItem.Invoke("Tools", 0).Invoke("Explore Log Folder", 0);
			// The newest file is this test's log; the folder, emptied once at fixture setup, also
			// holds the logs of the tests before.
			string fileName = System.IO.Path.GetFileName(FileHandler.OpenLastCreatedFile(@"C:\Logs"));
			StringAssert.Contains(ValueProvider.ExploreLogFolder_ConstructionProject, fileName, GuesErrorProvider.CompareTwoValuesFileError);
			App.SetForeground();

		}







		[Test]
		public void TC_006_003_DeleteAllLogsAndCheckIfTheyAreDeleted()

		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);

			TC_006_000_Dummy();

			// The test deletes the logs itself, runs the menu command, and then requires the
			// folder to be empty.
			FileHandler.DeleteAll(@"C:\Logs");
			MenuItem.Invoke("Tools", 0).Invoke("Explore Log Folder", 0);
			Assert.True(FileHandler.IsDirectoryEmpty(@"C:\Logs"));
			App.SetForeground();

		}



	}
}
