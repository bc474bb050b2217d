using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Draberix.Pdv.Mobile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FormsApp : Xamarin.Forms.Application
    {

    }
}
