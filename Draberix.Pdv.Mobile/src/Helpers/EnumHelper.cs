/*
 * Weight options for text and icons. None comes first with value 0, so default(TextWeight) and
 * default(IconWeight), the RoundedIconLabel defaults, both mean None.
 */
namespace Draberix.Pdv.Mobile.Helpers
{
    public enum TextWeight
    {
        None,
        Thin,
        ExtraLight,
        Light,
        Regular,
        Medium,
        SemiBold,
        Bold,
        ExtraBold,
        Black,
        Heavy
    }

    public enum IconWeight
    {
        None,
        Thin,
        ExtraLight,
        Light,
        Regular,
        Solid,
        Duotone,
        Black,
        Bold,
        Brand
    }
}
