using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A kind of product note with the colour its chosen notes are outlined in.
    /// </summary>
    public class ProductNoteTypeObject
    {
        public string ProductNoteType { get; set; }
        public Color Color { get; set; }
    }
}
