/*
 * Exposes one static facade class per kind of UI control, and each member passes its arguments
 * unchanged to the matching handler reached through HandlerProvider. Action methods hand back the
 * handler object that the call returns, so callers can go on working with it. Query methods return
 * the handler's bool or string. Most methods take an optional repeatingTime that defaults to 0 and
 * is passed through as given. The only state held here is the static TextBox.Text field and the
 * property initializers on Tree and Window; everything else is looked up in HandlerProvider on
 * each call.
 */
using System;
using FWHandler;

namespace FWHandler
{
    /// <summary>
    /// Every method returns nothing and forwards to HandlerProvider.AppHandler; only SetForeground
    /// and AppKill take no repeatingTime.
    /// </summary>
    public static class App
    {
        public static void AppStart(string url, int repeatingTime = 0)
        {
            // url is passed on without any check here, so a null or empty value reaches
            // AppHandler.AppStart as it is.
            HandlerProvider.AppHandler.AppStart(url, repeatingTime);
        }

        public static void AppClose(int repeatingTime = 0)
        {
            HandlerProvider.AppHandler.AppClose(repeatingTime);
        }

        //Attaching new Windows
        public static void AppAttachNewWindow(string newWin, int repeatingTime = 0)
        {
            // A single string argument, as in AppAttachNewWindow("Report"), binds to this overload
            // because the two-string overload has no default for processWindowName.
            HandlerProvider.AppHandler.AppAttachNewWindow(newWin, repeatingTime);
        }
     
        
        public static void AppAttachNewWindow(string newWin, string processWindowName, int repeatingTime = 0)
        {
            // Called with two strings, for example AppAttachNewWindow("Report", "Main"); a
            // trailing int becomes repeatingTime.
            HandlerProvider.AppHandler.AppAttachNewWindow(newWin, processWindowName, repeatingTime); 
        }


        public static void AppAttachNewWindow(int repeatingTime = 0)
        {
            // A call with no arguments, AppAttachNewWindow(), lands here because both other
            // overloads need at least one string.
            HandlerProvider.AppHandler.AppAttachNewWindow(repeatingTime);
        }


        public static void FindNewWindow(int repeatingTime = 0)
        {
            HandlerProvider.AppHandler.FindNewWindow(repeatingTime);
        }

        public static void SetForeground()
        {
            HandlerProvider.AppHandler.SetForeground();
        }

        public static void AppKill()
        {
            HandlerProvider.AppHandler.AppKill();
        }

    }


     /// <summary>
     /// Click, ClickByName and ClickByAutoID pass the same value string to different handler
     /// methods; how each one matches the control is decided in ButtonHandler.
     /// </summary>
     public static class Button
    {

        public static ButtonHandler Click(string value, int repeatingTime = 0)
        {
            // Returns the ButtonHandler that the handler call gives back, so further handler
            // methods can be called on the result.
            return HandlerProvider.ButtonHandler.Click(value, repeatingTime);
        }

        public static ButtonHandler ClickByName(string value, int repeatingTime = 0)
        {
            return HandlerProvider.ButtonHandler.ClickByName(value, repeatingTime);
        }

        public static ButtonHandler ClickByAutoID(string value, int repeatingTime = 0)
        {
             return HandlerProvider.ButtonHandler.ClickByAutoID(value, repeatingTime);
        }

        public static ButtonHandler DoubleClick(string value, int repeatingTime = 0)
        {
            return HandlerProvider.ButtonHandler.DoubleClick(value, repeatingTime);
        }

        //Invoke
        public static ButtonHandler Invoke(string value, int repeatingTime = 0)
        {
            // Invoke, InvokeByName and InvokeByAutoID mirror the three click variants one for one,
            // calling the handler's invoke methods instead.
            return HandlerProvider.ButtonHandler.Invoke(value, repeatingTime);
        }

        public static ButtonHandler InvokeByName(string value, int repeatingTime = 0)
        {
            return HandlerProvider.ButtonHandler.InvokeByName(value, repeatingTime);
        }

        public static ButtonHandler InvokeByAutoID(string value, int repeatingTime = 0)
        {
            return HandlerProvider.ButtonHandler.InvokeByAutoID(value, repeatingTime);
        }

        public static bool IsEnabled(string value, int repeatingTime = 0)
        {
            // The if/else returns exactly the bool from the handler, so the method behaves as if
            // it returned that value directly; every bool query in this file follows the same
            // pattern.
            if (HandlerProvider.ButtonHandler.IsEnabled(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.ButtonHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool IsVisible(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.ButtonHandler.IsVisible(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }
    }

    public static class CaptureScr
    {
        /// <summary>
        /// path is handed to CaptureHandler.CaptureScreen unchanged; no folder or file check is
        /// done here.
        /// </summary>
        public static void CaptureScreen(string path)
        {
            HandlerProvider.CaptureHandler.CaptureScreen(path);
        }

    }

    /// <summary>
    /// The auto ID click is spelled ClickByAutoId here and in RadioButton but ClickByAutoID in
    /// Button, so call sites must match each class's spelling exactly.
    /// </summary>
    public static class CheckBox
    {
        public static CheckBoxHandler Click(string value, int repeatingTime = 0)
        {
            return HandlerProvider.CheckBoxHandler.Click(value, repeatingTime);
        }

        public static CheckBoxHandler DoubleClick(string value, int repeatingTime = 0)
        {
            return HandlerProvider.CheckBoxHandler.DoubleClick(value, repeatingTime);
        }

        public static CheckBoxHandler ClickByName(string value, int repeatingTime = 0)
        {
            return HandlerProvider.CheckBoxHandler.ClickByName(value, repeatingTime);
        }

        public static CheckBoxHandler ClickByAutoId(string value, int repeatingTime = 0)
        {
            return HandlerProvider.CheckBoxHandler.ClickByAutoId(value, repeatingTime);
        }

        public static bool IsChecked(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.CheckBoxHandler.IsChecked(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.CheckBoxHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }
    }

    public static class ComboBox
    {
        //Click to Combo list
        public static ComboBoxHandler Click(string value, int id, int repeatingTime = 0)
        {
            // Reached only when the call has three arguments or names id. With two, as in
            // Click("Colors", 5), C# prefers the overload below because it needs no default filled
            // in, so 5 becomes repeatingTime.
            return HandlerProvider.ComboBoxHandler.Click(value, id, repeatingTime);
        }

        /// <summary>
        /// Click("Colors", 5) binds here: 5 is repeatingTime and no id is passed.
        /// </summary>
        public static ComboBoxHandler Click(string value, int repeatingTime = 0)
        {
            return HandlerProvider.ComboBoxHandler.Click(value, repeatingTime);
        }

        //Double Click to Combo list
        public static ComboBoxHandler DoubleClick(string value, int id, int repeatingTime = 0)
        {
            // No two-argument DoubleClick competes here, so DoubleClick("Colors", 5) passes 5 as
            // id and repeatingTime stays 0.
            return HandlerProvider.ComboBoxHandler.DoubleClick(value, id, repeatingTime);
        }
        //Choosing an index in Combo list
        public static ComboBoxHandler Select(string value, int id, int repeatingTime = 0)
        {
            // Select("Colors", 2) binds here with id 2, because the string overload below cannot
            // take an int.
            return HandlerProvider.ComboBoxHandler.Select(value, id, repeatingTime);
        }

        //string a potom stringem Select
        public static ComboBoxHandler Select(string value, string value2, int repeatingTime = 0)
        {
            // Select("Colors", "Red") binds here, and the second string goes to the handler as
            // value2.
            return HandlerProvider.ComboBoxHandler.Select(value, value2, repeatingTime);
        }

        public static ComboBoxHandler Expand(string value, int repeatingTime = 0)
        {
            return HandlerProvider.ComboBoxHandler.Expand(value, repeatingTime);
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.ComboBoxHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool IsVisible(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.ComboBoxHandler.IsVisible(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

    }


    /// <summary>
    /// None of these methods take an element name or repeatingTime; each passes its arguments
    /// straight to InputHandler and returns the InputHandler it gives back.
    /// </summary>
    public static class Input
    {
        //INPUT
        public static InputHandler KeyBoardType(char c)
        {
            // Takes one char, so typing a longer text through this method takes one call per
            // character.
            return HandlerProvider.InputHandler.KeyBoardType(c);
        }


        //mouse scrool
         public static InputHandler MouseScroll(int x)
        {
            // x is passed unchanged; what its sign and size mean is defined by
            // InputHandler.MouseScroll.
            return HandlerProvider.InputHandler.MouseScroll(x);
        }

        public static InputHandler MouseJump(int x, int y)
        {
            // x and y go to the handler as given, with no bounds check here.
            return HandlerProvider.InputHandler.MouseJump(x, y);
        }

        public static InputHandler KeyBoardSpecialType(EnumProviderPressSpecialKeys Key)
        {
            // Takes a value of EnumProviderPressSpecialKeys instead of a char and forwards it
            // unchanged.
            return HandlerProvider.InputHandler.KeyBoardSpecialType(Key);
        }

        public static InputHandler MouseClick()
        {
            return HandlerProvider.InputHandler.MouseClick();
        }

    }

    public static class Label
    {
        public static LabelHandler Click(string value, int repeatingTime = 0)
        {
            return HandlerProvider.LabelHandler.Click(value, repeatingTime);
        }

        public static LabelHandler DoubleClick(string value, int repeatingTime = 0)
        {
            return HandlerProvider.LabelHandler.DoubleClick(value, repeatingTime);
        }

        public static string ElementName(string value, int repeatingTime = 0)
        {
            // Returns the string result of LabelHandler.ElementName unchanged; nothing is cached.
            return HandlerProvider.LabelHandler.ElementName(value, repeatingTime);
        }

        public static bool IsVisible(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.LabelHandler.IsVisible(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.LabelHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }
    }

    /// <summary>
    /// Unlike the other control classes, List has no click methods, only an existence check and
    /// access to a scroll bars handler.
    /// </summary>
    public static class List
    {
        public static bool ListExists(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.ListHandler.ListExists(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static ScrollBarsHandler ScrollBarsHandler
        {
            get
            {
                // Evaluated on every access, not stored in this class.
                return HandlerProvider.ListHandler.ScrollBarsHandler;
            }

        }
    }

    /// <summary>
    /// Click, DoubleClick and ListItemExist each have an overload with id and one without. With
    /// exactly two arguments, as in Click("Files", 3), C# picks the overload without id, so 3 is
    /// repeatingTime; pass three arguments or name id to reach the id overloads.
    /// </summary>
    public static class ListItem
        {
            public static ListItemHandler Click(string value, int id, int repeatingTime = 0)
            {
                return HandlerProvider.ListItemHandler.Click(value, id, repeatingTime);
            }

            public static ListItemHandler DoubleClick(string value, int id, int repeatingTime = 0)
            {
                return HandlerProvider.ListItemHandler.DoubleClick(value, id, repeatingTime);
            }

            public static ListItemHandler Click(string value, int repeatingTime = 0)
            {
                return HandlerProvider.ListItemHandler.Click(value, repeatingTime);
            }

            public static ListItemHandler DoubleClick(string value, int repeatingTime = 0)
            {
                return HandlerProvider.ListItemHandler.DoubleClick(value, repeatingTime);
            }

            public static bool ListItemExist(string value, int repeatingTime = 0)
            {
                if (HandlerProvider.ListItemHandler.ListItemExist(value, repeatingTime))
                {
                    return true;
                }
                else
                    return false;
            }

            public static bool ListItemExist(string value, int id, int repeatingTime = 0)
            {
                if (HandlerProvider.ListItemHandler.ListItemExist(value, id, repeatingTime))
                {
                    return true;
                }
                else
                    return false;
            }

        }

 

        /// <summary>
        /// This property reads HandlerProvider.MenuHandler.MenuItemHandler on each access, which is
        /// a different path from the MenuItem class below, whose methods call
        /// HandlerProvider.MenuItemHandler.
        /// </summary>
        public static class Menu
        {
                public static MenuItemHandler MenuItem
                {
                    get
                    {
                        return HandlerProvider.MenuHandler.MenuItemHandler;  
                    }
                }
        }

            public static class MenuItem
                {
                    //Invoke 
                    public static MenuItemHandler Invoke(string name, int repeatingTime = 0)
                    {
                        // Forwards name and repeatingTime to MenuItemHandler.Invoke, while the
                        // click variants below go to the handler's click methods.
                        return HandlerProvider.MenuItemHandler.Invoke(name, repeatingTime);
                    }


                    //Click, preferably invoke
                    public static MenuItemHandler Click(string name, int repeatingTime = 0)
                    {
                        return HandlerProvider.MenuItemHandler.Click(name, repeatingTime);
                    }

                    public static MenuItemHandler DoubleClick(string name, int repeatingTime = 0)
                    {
                        return HandlerProvider.MenuItemHandler.DoubleClick(name, repeatingTime);
                    }

                    /// <summary>
                    /// Among these classes, only MenuItem and Window offer RightClick.
                    /// </summary>
                    public static MenuItemHandler RightClick(string name, int repeatingTime = 0)
                    {
                        return HandlerProvider.MenuItemHandler.RightClick(name, repeatingTime);
                    }

               
                    public static bool Exist(string name, int repeatingTime = 0)
                    {
                        // The same bool pass-through as the other queries, written with braced
                        // branches.
                        if (HandlerProvider.MenuItemHandler.Exist(name, repeatingTime))
                        {
                            return true;
                        }
                        else
                        {
                            return false; 
                        }
                    }
               

                    public static bool IsVisible(string name, int repeatingTime = 0)
                    {
                        if (HandlerProvider.MenuItemHandler.IsVisible(name, repeatingTime))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

       public static class ProgressBar
        {
           public static ProgressBarHandler Wait(string value, int repeatingTime = 0)
            {
                // Wait maps onto ProgressBarHandler.WaitUntilFinish; like Window.SelectId, its
                // name differs from the method it calls.
                return HandlerProvider.ProgressBarHandler.WaitUntilFinish(value, repeatingTime);
            }
        }

    public static class RadioButton
    {
        public static RadioButtonHandler Click(string value, int repeatingTime = 0)
        {
            return HandlerProvider.RadioButtonHandler.Click(value, repeatingTime);
        }

        public static RadioButtonHandler DoubleClick(string value, int repeatingTime = 0)
        {
            return HandlerProvider.RadioButtonHandler.DoubleClick(value, repeatingTime);
        }

        public static RadioButtonHandler ClickByName(string value, int repeatingTime = 0)
        {
            return HandlerProvider.RadioButtonHandler.ClickByName(value, repeatingTime);
        }

        public static RadioButtonHandler ClickByAutoId(string value, int repeatingTime = 0)
        {
            return HandlerProvider.RadioButtonHandler.ClickByAutoId(value, repeatingTime);
        }

        public static bool IsChecked(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.RadioButtonHandler.IsChecked(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.RadioButtonHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool IsVisible(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.RadioButtonHandler.IsVisible(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }
    }

    public static class ScrollBar
    {
        /// <summary>
        /// Takes an id and a value of EnumProviderScrollBarsVertical and no repeatingTime; List and
        /// Tree also expose a ScrollBarsHandler through their properties.
        /// </summary>
        public static ScrollBarsHandler Scroll(int id, EnumProviderScrollBarsVertical type)
        {
            return HandlerProvider.ScrollBarsHandler.Scroll(id, type);
        }

    }

    public static class TextBox
    {
        /// <summary>
        /// Holds the value most recently read or written through Text; because it is static, every
        /// caller shares one value.
        /// </summary>
        static string text;
        public static string Text
        {
            get
            {
                // Every get reads TextBoxHandler.Text afresh and overwrites the stored copy, so a
                // get never returns an older value from the field.
                text = HandlerProvider.TextBoxHandler.Text;
                return text;
            }
            set
            {
                // The value is stored before it is handed to the handler, so the field keeps it
                // even if the handler assignment throws.
                text = value;
                HandlerProvider.TextBoxHandler.Text = text;
            }
        }

        public static TextBoxHandler Click(string name, int repeatingTime = 0)
        {
            return HandlerProvider.TextBoxHandler.Click(name, repeatingTime);
        }

        public static TextBoxHandler DoubleClick(string name, int repeatingTime = 0)
        {
            return HandlerProvider.TextBoxHandler.DoubleClick(name, repeatingTime);
        }


        public static TextBoxHandler ClickByName(string name, int repeatingTime = 0)
        {
            return HandlerProvider.TextBoxHandler.ClickByName(name, repeatingTime);
        }

        public static TextBoxHandler ClickByAutomationId(string name, int repeatingTime = 0)
        {
            // Named ClickByAutomationId here, whereas Button uses ClickByAutoID and CheckBox uses
            // ClickByAutoId.
            return HandlerProvider.TextBoxHandler.ClickByAutomationId(name, repeatingTime);
        }


        public static TextBoxHandler Find(string name, int repeatingTime = 0)
        {
            // Find("Name") binds here; an int first argument selects the id overload below
            // instead.
            return HandlerProvider.TextBoxHandler.Find(name, repeatingTime);
        }

        public static TextBoxHandler Find(int id)
        {
            // Find(3) binds here, and this overload takes no repeatingTime.
            return HandlerProvider.TextBoxHandler.Find(id);
        }

        public static bool IsVisible(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.TextBoxHandler.IsVisible(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.TextBoxHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }
    }



    public static class Tree
    {

        public static TreeHandler Find(string treeValue, int repeatingTime = 0)
        {
            // treeValue and repeatingTime go unchanged to TreeHandler.Find.
            return HandlerProvider.TreeHandler.Find(treeValue, repeatingTime);

        }

        public static TreeHandler Click(string value, int id, int repeatingTime = 0)
        {
            // The only Tree click needs an id, so Click("Folders", 2) passes 2 as id and
            // repeatingTime stays 0.
            return HandlerProvider.TreeHandler.Click(value, id, repeatingTime);
        }

        public static ScrollBarsHandler ScrollBarsHandler
        {
            get
            {
                // Read on each access, whereas the TreeItemHandler property below is assigned
                // once, when Tree is first initialized, and keeps that object afterwards.
                return HandlerProvider.TreeHandler.ScrollBarsHandler;
            }

        }



        //Tree Item
        public static TreeItemHandler TreeItemHandler { get; } = HandlerProvider.TreeHandler.TreeItemHandler;

   
    }

    public static class TreeItem
    {
        public static TreeItemHandler Click(string value, int repeatingTime = 0)
        {
            // Calls HandlerProvider.TreeItemHandler directly rather than the Tree.TreeItemHandler
            // property.
            return HandlerProvider.TreeItemHandler.Click(value, repeatingTime);
        }

        public static bool Exist(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.TreeItemHandler.Exist(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

 
    }

    public static class Window
    {

        public static WindowHandler Find(string name, int repeatingTime = 0)
        {
            // Find("Main", 5) binds here, so 5 is repeatingTime; the id overload below needs three
            // arguments or a named id.
            return HandlerProvider.WindowHandler.Find(name, repeatingTime);
        }

        public static WindowHandler Click(string name, int id, int repeatingTime = 0)
        {
            // Window has no two-argument Click, so Click("Main", 1) passes 1 as id.
            return HandlerProvider.WindowHandler.Click(name, id, repeatingTime);
        }

        public static WindowHandler Find(string name, int id, int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.Find(name, id, repeatingTime);
        }

       
        public static WindowHandler FindChildrens(string name, int repeatingTime = 0)
        {
            // FindChildrens and FindDescendants take the same arguments but call differently named
            // handler methods; what each one searches is decided in WindowHandler.
            return HandlerProvider.WindowHandler.FindChildrens(name, repeatingTime);
        }

        public static WindowHandler FindDescendants(string name, int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.FindDescendants(name, repeatingTime);
        }



        public static WindowHandler SelectId(int id)
        {
            // SelectId calls WindowHandler.SelectSpecificId and takes no repeatingTime.
            return HandlerProvider.WindowHandler.SelectSpecificId(id);
        }

        public static WindowHandler DoubleClick(string name, int id, int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.DoubleClick(name, id, repeatingTime);
        }

        public static WindowHandler RightClick(string name, int id, int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.RightClick(name, id, repeatingTime);
        }

        public static void Maximize()
        {
            // Maximize, Minimaze, GetWidth and GetHeight take no arguments and go through the same
            // HandlerProvider.WindowHandler.
            HandlerProvider.WindowHandler.Maximize();
        }

        public static void Minimaze()
        {
            HandlerProvider.WindowHandler.Minimaze();
        }

        public static bool ElementExists(string value, int repeatingTime = 0)
        {
            if (HandlerProvider.WindowHandler.ElementExists(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool ElementIsVisible(string value, int repeatingTime = 0)
        {
            // ElementIsVisible("x", 2) binds here and treats 2 as repeatingTime; the id overload
            // below needs three arguments or a named id, and ElementGetName has the same pair.
            if (HandlerProvider.WindowHandler.ElementIsVisible(value, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static bool ElementIsVisible(string value, int id, int repeatingTime = 0)
        {
            if (HandlerProvider.WindowHandler.ElementIsVisible(value, id, repeatingTime))
            {
                return true;
            }
            else
                return false;
        }

        public static string ElementGetName(string value, int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.ElementGetName(value, repeatingTime);
        }

        public static string ElementGetName(string value, int id, int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.ElementGetName(value, id, repeatingTime);
        }

        public static string GetWindowName(int repeatingTime = 0)
        {
            return HandlerProvider.WindowHandler.GetWindowName(repeatingTime);
        }

        public static double GetWidth()
        {
            // Returns the handler's double as it is, with no rounding or unit conversion here.
            return HandlerProvider.WindowHandler.GetWidth();
        }

        public static double GetHeight()
        {
            return HandlerProvider.WindowHandler.GetHeight();
        }

        //Dot Notation
        public static ButtonHandler Button { get; } = HandlerProvider.WindowHandler.Button;

        /// <summary>
        /// Button, CheckBox, TextBox, Label and RadioButton are read from
        /// HandlerProvider.WindowHandler once, when Window is first initialized, and each later
        /// access returns that stored object; an exception while reading them surfaces as a
        /// TypeInitializationException.
        /// </summary>
        public static CheckBoxHandler CheckBox { get;} = HandlerProvider.WindowHandler.CheckBox;

        public static TextBoxHandler TextBox { get; } = HandlerProvider.WindowHandler.TextBox;

        public static LabelHandler Label { get; } = HandlerProvider.WindowHandler.Label;

        public static RadioButtonHandler RadioButton { get;} = HandlerProvider.WindowHandler.RadioButton;




    }
}
