using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A note the product's marketing classification offers (e.g. "SEM CEBOLA"); ProductNoteType
    /// tells whether it is required, and the border takes its type's colour once it is chosen.
    /// </summary>
    public class ProductNote : MvxNotifyPropertyChanged
    {
        private bool _isChosen;

        public string ProductNoteName { get; set; }
        public string ProductNoteType { get; set; }
        public Color TypeColor { get; set; }

        public bool IsChosen
        {
            get => _isChosen;
            set
            {
                if (SetProperty(ref _isChosen, value))
                    RaisePropertyChanged(nameof(BorderColor));
            }
        }

        public Color BorderColor => IsChosen ? TypeColor : Color.White;
    }
}
