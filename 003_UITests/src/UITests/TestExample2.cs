/*
 * Tests the Add Project wizard three ways: by source path, by project definition file, and by
 * product and version. Each way is entered by typing, by choosing from a combo box or by browsing.
 * Each test starts right after the labelAddProject click in the per-test setup. Runs expected to
 * succeed end in PostCondition2. The RTC-bridge runs tick checkBoxUseRtc and pass only if an Error
 * element appears. The wrong-site test changes the site, which all tests share, and then types it
 * back.
 */
using FWHandler;
using NUnit.Framework;
using System;
using System.Reflection;


namespace UITests
{
	[TestFixture]
	public class TestExample2 : UITestFixture
	{

		/// <summary>
		/// Runs once for the fixture: it sets the site, starts the app through the base class, then
		/// blanks two path fields in Settings and confirms with OK.
		/// </summary>
		[OneTimeSetUp]
		public override void PreCondition()
		{

            // The site name must be set before base.PreCondition starts the app, otherwise the
            // wrong-site test cannot find the "Site: Sylenia-test" menu item.
            Environment.SetEnvironmentVariable("FDT_SITENAME", "Sylenia-test");
            base.PreCondition();
			// Settings is reached through the Tools menu, and both path fields are emptied before
			// any test runs.
			MenuItem.Invoke("Tools", 0).Invoke("Settings", 0);
			TextBox.Find("comboJavaPath", 0).Text = "";
			TextBox.Find("comboScmPath", 0).Text = "";
			Button.Invoke("OK", 0);
		}

		/// <summary>
		/// Runs before each test, so every test begins from the welcome screen's Add Project link
		/// wherever the previous test left the app.
		/// </summary>
		[SetUp]
		public void PreCondition_Repeating()
		{

			MenuItem.Invoke("File", waitStandart).Invoke("Show Welcome Screen", waitStandart);
			Button.Click("labelAddProject", waitStandart);
			// Debug is opened here, and the RTC tests close it again before ticking the checkbox.
			OpenDebugIfClosed();
		}



		[Test]
		public void TC_004_001_AddProjectWithSourcePathByWritingToTextBox()
		{

			// InitUiTest receives the running test's own name through reflection, so renaming a
			// test changes the name passed without other edits.
			InitUiTest(MethodBase.GetCurrentMethod().Name);

			RadioButton.Click("radioButton2", 0);
			// The same local path is written on the first page and, after buttonNext, into the
			// field with the same name on the next page.
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			PostCondition2();
		}



		[Test]
		public void TC_004_002_AddProjectWithSourcePathByComboBox()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);
			RadioButton.Click("radioButton2", 0);
			// Index 0 picks the first entry the combo box lists, so the result depends on what
			// that entry holds.
			ComboBox.Select("sourcePath", 0, 0);
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			PostCondition2();

		}

		[Test]
		public void TC_004_003_AddProjectWithSourcePathByButton()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);
			RadioButton.Click("radioButton2", 0);
			Button.Invoke("buttonSourcePath", 0);
			// The tree is scrolled down before the "user" item is clicked.
			Tree.Find("100", 0).ScrollBarsHandler.Scroll(0, EnumProviderScrollBarsVertical.NormalDown);
			TreeItem.Click("user", 0);
			Button.Invoke("2", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			PostCondition2();


		}

		[Test]
		public void TC_004_004_AddProjectWithWithSourcePathWithRTCBridge_ExpectedFail()

		{

			InitUiTest(MethodBase.GetCurrentMethod().Name);

			RadioButton.Click("radioButton2", 0);
			ComboBox.Select("sourcePath", 0, 0);
			Button.Invoke("buttonNext", 0);
			// Unlike the other source-path tests, this one writes the binary path on the second
			// page before enabling RTC.
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocalBin;
			CloseDebugIfOpen();
			CheckBox.Click("checkBoxUseRtc", 0);
			Button.Invoke("buttonNext", 0);
			// The errors panel is opened so that the assertion below can find the Error element.
			OpenErrorsAndWarningIfClose();
			Assert.True(Window.ElementExists("Error", waitStandart), GuesErrorProvider.ElementNotExistError);
			CloseDebugIfOpen();
		}




		[Test]
		public void TC_004_005_AddProjectWithProjectDefinitionFileByWritingToTextBox()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);

			RadioButton.Click("radioButton3", 0);
			TextBox.Find("1001", 0).Text = PathProvider.ProjectDefinitionFilePath;
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			PostCondition2();


		}



		[Test]
		public void TC_004_006_AddProjectWithProjectDefinitionFileByComboBox()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);
			RadioButton.Click("radioButton3", waitStandart);
			ComboBox.Select("projectFile", 0, waitStandart);
			Button.Invoke("buttonNext", waitStandart);
			TextBox.Find("1001", waitStandart).Text = PathProvider.PathToProjectLocal;
			PostCondition2();


		}

		[Test]
		public void TC_004_007_AddProjectWithProjectDefinitionFileByButton()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);
			RadioButton.Click("radioButton3", waitStandart);
			Button.Invoke("buttonProjectFile", waitStandart);
			TreeItem.Click("Computer", waitStandart).Click("Local Disk (C:)", 0);
			// Each DoubleClick opens one folder, walking from C: down to the project folder before
			// project.xml is picked in the list view.
			ListItem.DoubleClick("_UITest", 0).DoubleClick("ProjectData", 0).DoubleClick("TestProject_workspace", 0).DoubleClick("TestProject", 0).DoubleClick("Build", 0).DoubleClick("project", 0);
			Window.Find("listview", waitStandart).ListItem.DoubleClick("project.xml", waitStandart);
			Button.Invoke("buttonNext", waitStandart);
			TextBox.Find("1001", waitStandart).Text = PathProvider.PathToProjectLocal;
			PostCondition2();
		}






		[Test]
		public void TC_004_008_AddProjectWithWithProjectDefinitionFileWithRTCBridge_ExpectedFail()
		{

			InitUiTest(MethodBase.GetCurrentMethod().Name);

			RadioButton.Click("radioButton3", 0);

			TextBox.Find("1001", 0).Text = PathProvider.ProjectDefinitionFilePath;
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			CloseDebugIfOpen();
			CheckBox.Click("checkBoxUseRtc", 0);
			Button.Invoke("buttonNext", 0);
			OpenErrorsAndWarningIfClose();
			Assert.True(Window.ElementExists("Error", waitStandart), GuesErrorProvider.ElementNotExistError);
			CloseDebugIfOpen();
		}




		[Test]
		public void TC_004_009_AddProjectByProductAndVersionWithWritingToTextBox()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);

			RadioButton.Click("radioButton1", 0);
			TextBox.Find("textBoxProduct", 0).Text = "TestProject";
			TextBox.Find("textBoxVersion", 0).Text = "1.0.0";
			Button.Invoke("buttonNext", 0);
			TextBox.Find("textSource", 0).Text = PathProvider.PathToProjectLocal;
			TextBox.Find("textBinary", 0).Text = PathProvider.PathToProjectLocalBin;
			PostCondition2();

		}




		[Test]
		public void TC_004_010_AddProjectByProductAndVersionWithComboBox()
		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);
			RadioButton.Click("radioButton1", 0);
			// Product is chosen by its text and version by index 0, the first entry listed.
			ComboBox.Select("textBoxProduct", "TestProject", 0);
			ComboBox.Select("textBoxVersion", 0, 0);
			Button.Invoke("buttonNext", 0);
			TextBox.Find("textSource", 0).Text = PathProvider.PathToProjectLocal;
			TextBox.Find("textBinary", 0).Text = PathProvider.PathToProjectLocalBin;
			PostCondition2();
		}




		[Test]
		public void TC_004_011_AddProjectByProductAndVersionWithRTCBridge_ExpectedFailtest()

		{

			InitUiTest(MethodBase.GetCurrentMethod().Name);

			RadioButton.Click("radioButton1", 0);
			ComboBox.Select("textBoxProduct", "TestProject", 0);
			ComboBox.Select("textBoxVersion", 0, 0);

			Button.Invoke("buttonNext", 0);
			TextBox.Find("textSource", 0).Text = PathProvider.PathToProjectLocal;
			TextBox.Find("textBinary", 0).Text = PathProvider.PathToProjectLocalBin;
			CloseDebugIfOpen();
			CheckBox.Click("checkBoxUseRtc", 0);
			Button.Invoke("buttonNext", 0);
			OpenErrorsAndWarningIfClose();
			Assert.True(Window.ElementExists("Error", waitStandart), GuesErrorProvider.ElementNotExistError);
			CloseDebugIfOpen();
		}





		/// <summary>
		/// Changes the site from the menu, checks the wrong-site message, then puts the site back.
		/// The menu item is then labelled "Site: Sylenia", and typing "-test" back and pressing
		/// Enter restores the site the other tests rely on.
		/// </summary>
		[Test]
		public void TC_004_012_AddProjectWithSourcePathByWritingToTextBoxChoosingWrongSite_ExpectedMessageBoxFailedReport()

		{
			InitUiTest(MethodBase.GetCurrentMethod().Name);

			MenuItem.Click("Site: Sylenia-test", waitStandart);
			// Five backspaces remove the five characters of "-test", so "Sylenia-test" becomes
			// "Sylenia" when Enter commits it.
			for (int i = 0; i < 5; i++)
			{
				Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Backspace);
	}
			Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);
			RadioButton.Click("radioButton2", waitStandart);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			Button.Invoke("buttonNext", 0);
			TextBox.Find("1001", 0).Text = PathProvider.PathToProjectLocal;
			Button.Invoke("buttonNext", waitStandart);
			// The label text is read and must contain the expected wrong-site message.
			var strValue = Label.ElementName("65535", waitStandart);
			StringAssert.Contains(ValueProvider.AddProjectWrongSiteError, strValue, GuesErrorProvider.CompareTwoValuesWindowNameError);
			Button.Invoke("2", waitStandart);
			// Waits for LongOperationForm to finish before the site menu is used again.
			WaitUntilActiveIsFinished("LongOperationForm");
			// Restoring runs only after both checks above pass, because a failed assertion ends
			// the test before this step.
			MenuItem.Click("Site: Sylenia", waitStandart);
			foreach (char c in "-test")
			{
				Input.KeyBoardType(c);
			}
			Input.KeyBoardSpecialType(EnumProviderPressSpecialKeys.Enter);

		}







		/// <summary>
		/// Finishes a successful wizard run by pressing buttonNext, requiring Synchronize within
		/// waitSlow and no Error element, and then clicking Output Log.
		/// </summary>
		private void PostCondition2()
		{
			Button.Invoke("buttonNext", waitStandart);
			//Если не синхронизация - то ошибка
			Assert.False(!Window.ElementExists("Synchronize", waitSlow));
			Assert.False(Window.ElementExists("Error", waitStandart));
			MenuItem.Click("Output Log", waitStandart);
		}



	}
}
