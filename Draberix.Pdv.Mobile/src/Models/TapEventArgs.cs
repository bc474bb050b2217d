using System;

namespace Draberix.Pdv.Mobile.Models
{
    /// <summary>
    /// A tap on a list's item: Data is the item; Handled stops the list's own handling.
    /// </summary>
    public class TapEventArgs : EventArgs
    {
        public object Data { get; set; }
        public bool Handled { get; set; }
    }
}
