/*
 * Holds what one tile of the order-check map displays: the code, description, total, status and
 * border colours, the time texts, the head count and the blocked flag.
 */
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace Draberix.Solus.Pdv.Application.ViewModels.ModelsView
{
    /// <summary>
    /// A tile of the order-check (table) map.
    /// </summary>
    public class OrderCheckMapModel : MvxNotifyPropertyChanged
    {
        private int _headCount;

        public bool IsGroupCheck { get; set; }
        public int OrderCheckCode { get; set; }
        public string Description { get; set; }
        public double TotalValue { get; set; }
        public bool TotalValueVisible { get; set; }
        public Color StatusColor { get; set; }
        public bool StatusVisible { get; set; }
        public string TimeOfStay { get; set; }
        public bool TimeIdleVisible { get; set; }
        public string LastOrderItemTime { get; set; }
        public Color BorderColor { get; set; }
        public bool HeadIsVisible { get; set; }

        /// <summary>
        /// HeadCount is the only member that raises PropertyChanged. The others are plain
        /// properties, so changing them after binding does not refresh the tile.
        /// </summary>
        public int HeadCount
        {
            get => _headCount;
            set => SetProperty(ref _headCount, value);
        }

        public bool IsBlocked { get; set; }
    }
}
