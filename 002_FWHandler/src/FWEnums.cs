/*
 * Names the control kinds, search depths, special keys, scroll steps and attach modes used between
 * the handlers and the controller. Each is an int-backed enum with explicit values.
 */
namespace FWHandler
{
    public enum EnumProviderUIControlls
    {
        None = 0,
        AsButton = 1,
        AsMenuItem = 2,
        AsCheckBox = 3,
        AsCombobox = 4,
        AsLabel = 5,
        AsListItem = 6,
        AsRadioButton = 7,
        AsTextBox = 8,
        AsTreeItem = 9,
    }

    public enum EnumProviderTypeOfSearch
    {
        Normal = 0,
        ByAllChildren = 1,
        ByAllDescendants = 2
    }

    /// <summary>
    /// Values run 0 to 12 without gaps, so member order matches numeric order.
    /// </summary>
    public enum EnumProviderPressSpecialKeys
    {
        Enter = 0,
        Space = 1,
        Esc = 2,
        Shift = 3,
        Ctrl = 4,
        Alt = 5,
        Backspace = 6,
        Tab = 7,
        ArrowUp = 8,
        ArrowDown = 9,
        ArrowLeft = 10,
        ArrowRight = 11,
        Delete = 12,
    }


    /// <summary>
    /// Both scroll enums start at 1 and have no member for 0, so default(...) of either type is not
    /// a named value.
    /// </summary>
    public enum EnumProviderScrollBarsVertical
    {
        NormalUp = 1,
        LargeUp = 2,
        NormalDown = 3,
        LargeDown = 4,
    }

    public enum EnumProviderScrollBarsHorizontal
    {
        NormalLeft = 1,
        LargeLeft = 2,
        NormalRight = 3,
        LargeRight = 4,
    }

    /// <summary>
    /// None is 0, so an unset value of this type reads as None.
    /// </summary>
    public enum EnumProviderAppAttachSpecial
    {
        None = 0,

        BySize = 1,
    }

}
