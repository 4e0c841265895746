/*
 * Extends the common application Global with one lazily created instance, the stored license code,
 * a trial count worked out from a base number, a default font, and a registration check for a
 * template number.
 */
using System.Windows.Forms;
using Obremex.CommonLib.App;

using Obremex.FileBatch;
using System.Drawing;

namespace Obremex.FileBatch
{
    public class Global : Obremex.CommonLib.App.Global
    {
        private static Global _Instance = null;
        public static Global Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new Global();
                }
                return _Instance;
            }
        }

        public string LicenseCode
        {
            get
            {
                return Obremex.CommonLib.App.Global.license.getValue("LicenseCode");
            }
        }

        public int TrialCount = 1;

        private int baseNumber = 1001;

        //设置默认字体
        public Font fontDefault = new System.Drawing.Font("宋体", 36);

        public Global()
        {
            // Integer division gives a trial count of 5: (1001 - 1) / 200 = 1000 / 200.
            TrialCount = (baseNumber - 1) / 200;
        }

        public bool IsReg(string templateNumber)
        {
            // Passes the common product code, machine code, the given template number and the
            // stored license code to the RSA registration check, and returns its result.
            return Obremex.CommonLib.App.Cryptography.RSA.IsRegisterV3(Obremex.CommonLib.App.Global.ProductCode, Obremex.CommonLib.App.Global.MachineCode, templateNumber, this.LicenseCode);
        }
    }
}
