/*
 * Plain data holder with six settable properties and no logic: two hash codes, two strings, an
 * order-item flag and a last order id.
 */
using Draberix.Solus.Pdv.Application.ViewModels;

namespace Draberix.Pdv.Mobile.Services
{
    public class DroidNotifyViewModel
    {
        public int ViewModelHashCode { get; set; }

        public int ViewModelModelHashCode { get; set; }

        public string HintViewModel { get; set; }

        public string NotificationMenu { get; set; }

        public bool IsIncludeOrderItem { get; set; }

        public int LastOrderIdViewModel { get; set; }
    }
}
