/*
 * Encrypts and decrypts strings through a native data-protection library, keyed by the domain,
 * user name and password that the admin-account COM object reports. Each public call reads those
 * three values afresh and joins them into one password. It then makes sure the library is
 * initialized with a folder under the temp path, sets that password and runs the native protect or
 * unprotect call into a fixed buffer. A failed step yields an empty string rather than an
 * exception.
 */
using ADMINACCOUNTINFOLib;
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace GalviNix.Data
{
    public class Security
    {
        #region Private Attributes
        #region Dll Imported Methods
        [DllImport("StudioDataProtection.dll", CharSet = CharSet.Unicode)]
        private static extern bool DPInitialize(int wndParent, string dataProtectionFilePath, bool showDialog);
        [DllImport("StudioDataProtection.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DPProtect(string decrypted, StringBuilder encrypted, int max);
        [DllImport("StudioDataProtection.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr DPUnprotect(string encrypted, StringBuilder decrypted, int max);
        [DllImport("StudioDataProtection.dll", CharSet = CharSet.Unicode)]
        private static extern bool DPIsEnabled();
        [DllImport("StudioDataProtection.dll", CharSet = CharSet.Unicode)]
        private static extern bool DPSetPassword(string password, bool using_key, string config_data, int max);
        #endregion
        #endregion

        #region Private Methods
        private bool Init()
        {
            string path = Path.GetTempPath() + "FENNOVEX";
            // When the library already reports itself enabled, folder setup and initialization are
            // skipped, so repeated calls do not initialize it again.
            if (DPIsEnabled()) return true; // already initialized
            if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            // Init reports failure here if the folder still does not exist, before the path is
            // handed to the native call.
            if (!Directory.Exists(path)) return false;
            if (!DPInitialize(0, path, false) ) return false;
            return true;
        }

        private bool SetPassword(string password)
        {
            if (!Init()) return false;
            if (!DPSetPassword(password, false, "", 0)) return false;
            // Enabled state is checked again after the password is set, so a true result means the
            // library is ready to protect data.
            if (!DPIsEnabled()) return false;
            return true;
        }

        private bool Encrypt(string domain, string user, string password, string decrypted, out string encrypted)
        {
            encrypted = "";
            // The key is a plain concatenation: domain "D", user "u" and password "p" give "Dup".
            if (!SetPassword(domain + user + password)) return false;
            // The builder holds 2049 characters while the native call is told 2048, which leaves
            // room for a terminator.
            StringBuilder sb = new StringBuilder(2048+1);
            DPProtect(decrypted, sb, 2048);
            encrypted = sb.ToString();
            return true;
        }
        #endregion


        #region Public Methods

        public string Encrypt(string decrypted)
        {
            string domain, user, password;
            ADMINACCOUNTINFOLib.CAdminAccountInfo infoWindows = new CAdminAccountInfo();
            infoWindows.GetOSAdminAccountInfoEx(out domain, out user, out password);
            string encrypted;
            return Encrypt(domain, user, password, decrypted, out encrypted) ? encrypted : "";
        }

        private bool Decrypt(string domain, string user, string password, string encrypted, out string decrypted)
        {
            decrypted = "";
            // Decryption rebuilds the key from the current admin account values, so it only
            // matches text encrypted while those values were the same.
            if (!SetPassword(domain+user+password)) return false;
            StringBuilder sb = new StringBuilder(2048 + 1);
            DPUnprotect(encrypted, sb, 2048);
            decrypted = sb.ToString();
            return true;
        }

        public string Decrypt(string encrypted)
        {
            string domain, user, password;
            ADMINACCOUNTINFOLib.CAdminAccountInfo infoWindows = new CAdminAccountInfo();
            infoWindows.GetOSAdminAccountInfoEx(out domain, out user, out password);
            string decrypted;
            return Decrypt(domain, user, password, encrypted, out decrypted)?decrypted:"";
        }



        #endregion

    }
}
