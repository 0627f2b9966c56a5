// Stand-in for the TorvaNex skin assembly (TorvaNexWinforms): carries the skin "TorvaNexDark" with placeholder colours.
[assembly: DevExpress.Skins.Skin("TorvaNexDark", 0x2D2D30, 0xF0F0F0)]

namespace DevExpress.UserSkins
{
    public class TorvaNexWinforms
    {
    }
}
