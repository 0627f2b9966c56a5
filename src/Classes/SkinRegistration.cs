/*
 * When built, registers the skins found in the assembly that holds TorvaNexWinforms with the
 * default SkinManager, so a look and feel can pick them by name.
 */
using System.ComponentModel;
using DevExpress.Skins;
using DevExpress.UserSkins;

namespace ProofOfLife
{
    public class SkinRegistration : Component
    {
        public SkinRegistration()
        {
            SkinManager.Default.RegisterAssembly(typeof(TorvaNexWinforms).Assembly);
        }
    }
}
