namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A printer of the remote printing list.
    /// </summary>
    public class PrinterModel
    {
        public string Name { get; set; }
    }
}
