/*
 * Supplies the Android balance device through the Xamarin.Forms dependency attribute. It stores
 * the context given at construction and passes it to each device it creates. Every balance type,
 * Toledo or any other, yields a new AndroidBalanceDevice.
 */
using Android.Content;
using Draberix.Balance.Android.Infrastructure;
using Draberix.Balance.Application.Enums;
using Draberix.Balance.Application.Services;
using Draberix.Balance.Core.Helper;
using Draberix.Solus.Pdv.Application.Balance;
[assembly: global::Xamarin.Forms.Dependency(typeof(Draberix.Pdv.Mobile.Android.Balance.BalanceChooser))]
namespace Draberix.Pdv.Mobile.Android.Balance
{
    public class BalanceChooser : IBalanceChooser
    {
        private readonly Context _context;

        public BalanceChooser(Context context)
        {
            _context = context;
        }

        public IBalanceDevice ChooseBalance(BalanceType balanceType)
        {
            switch (balanceType)
            {
                // Toledo and default share one branch, so an unlisted balance type still gets the
                // Android device rather than falling out of the switch.
                case BalanceType.Toledo:
                default:
                    return new AndroidBalanceDevice(new StringHelper(), _context);
            }
        }
    }
}
