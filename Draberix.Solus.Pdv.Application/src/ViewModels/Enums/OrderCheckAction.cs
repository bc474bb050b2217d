namespace Draberix.Solus.Pdv.Application.ViewModels.Enums
{
    /// <summary>
    /// What the order-check menus ask to do with a check once its code is known.
    /// </summary>
    public enum OrderCheckAction
    {
        Connect,
        GeneratePassword,
        Close,
        Show,
        PrintList,
        Block,
        Split,
        PrintListMultiple,
        CloseMultiple,
        Cancel
    }
}
