// Stand-ins for the maker's licence check, sound player, sign-in service and OEM settings
// (Obremex.CommonLib.App.Cryptography, Obremex.CommonLib.MultiMedia, Obremex.Framework.WebServiceCaller,
// Obremex.Framework.Cloud). They only let the program's code run: the licence check always refuses,
// the sign-in service never grants a licence, and the player only logs what it would play.
namespace Obremex.CommonLib.App.Cryptography
{
    public static class RSA
    {
        public static bool IsRegisterV3(string productCode, string machineCode, string templateNumber, string licenseCode)
        {
            return false;
        }
    }
}

namespace Obremex.CommonLib.MultiMedia
{
    public class MediaPlayer
    {
        public static readonly MediaPlayer Instance = new MediaPlayer();

        public void OpenAndPlay(string path, bool loop)
        {
            Obremex.CommonLib.App.Global.logs.AddResult("播放提示音:" + path, true);
        }
    }
}

namespace Obremex.Framework.WebServiceCaller
{
    public class User
    {
        public static readonly User Instance = new User();

        public string Logout(string token)
        {
            return "0";
        }

        public bool UpdateLicenseCode(string productCode, string type, string oemNumber)
        {
            return false;
        }

        public string CheckFeedback(string token, string category)
        {
            return "error";
        }
    }
}

namespace Obremex.Framework.Cloud
{
    public class OEMManager
    {
        public static readonly OEMManager Instance = new OEMManager();

        public bool isOEM = false;
        public string Number = "";
    }
}
