/*
 * Trigger action that sets a fired button's text color to one fixed hex color; nothing resets it
 * afterwards.
 */
using Xamarin.Forms;

namespace Draberix.Pdv.Mobile.Themes
{
    public class StyleTrigger : TriggerAction<Button>
    {
        protected override void Invoke(Button sender)
        {
            sender.TextColor = Color.FromHex("#2c528e");
        }
    }
}
