/*
 * Static installer helpers that find the application and Program Files folders and check a user's
 * license remotely. VerifyUserLicense builds a GET URL and calls it through RESTHelper.CallApi. On
 * success it copies the returned key and account fields into static UserInfo members.
 */
using System;
using System.Linq;
using System.Text;
using JALNEDOR.FileSecure.Installer.UI.Entities;
using JALNEDOR.FileSecure.Installer.UI.InstallationSteps.Information;
using JALNEDOR.FileSecure.Installer.UI.Utility;
using System.IO;
using System.Security.Cryptography;
namespace JALNEDOR.FileSecure.Installer.UI.Constants
{
    public class Utility
    {
        public static string GetApplicationDirectory()
        {
            // For example, "C:\App\" becomes "C:\App".
            return Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory);
        }

        public static string GetProgramFilesFolder()
        {
            // Keeps only the drive before the first backslash, so "C:\Program Files (x86)" still
            // yields "C:\Program Files".
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Split('\\')[0] + "\\Program Files";
        }

        public static bool VerifyUserLicense(string username, string auth, bool isAdmin = false, bool isAlreadyHashedPassword = false)
        {
            bool isLoggedIn = false;

            string url;
            // Admin logins send auth as-is as the company value; others send it as a password.
            if (isAdmin)
                url = $"https://licensing.example/admin/Audit_Service/v2/AuthWithCompany.php?user_id={Uri.EscapeDataString(username ?? "")}&company={Uri.EscapeDataString(auth ?? "")}";
            else
            {
                if (!isAlreadyHashedPassword)
                {
                    using (MD5 md5 = MD5.Create())
                    {
                        // auth must be non-null here, since the null fallback applies only when
                        // the URL is built.
                        byte[] inputBytes = Encoding.ASCII.GetBytes(auth);
                        byte[] hash = md5.ComputeHash(inputBytes);

                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < hash.Length; i++)
                        {
                            // Each of the 16 digest bytes becomes two uppercase hex digits, giving
                            // a 32-character string.
                            sb.Append(hash[i].ToString("X2"));
                        }
                        auth = sb.ToString();
                    }
                }


                url = $"https://licensing.example/admin/Audit_Service/v2/AuthWithPassword.php?user_id={Uri.EscapeDataString(username ?? "")}&pass={Uri.EscapeDataString(auth ?? "")}";
            }


            ApiResponse response = RESTHelper.CallApi<ApiResponse>(url, "GET", "");
            if (response != null)
            {
                // Success requires a non-empty EncryptionKey; a null response leaves the result
                // false and UserInfo untouched.
                isLoggedIn = !string.IsNullOrEmpty(response.EncryptionKey);
                if (isLoggedIn)
                {
                    UserInfo.EncryptionKey = response.EncryptionKey;
                    UserInfo.Username = response.Username;
                    UserInfo.Password = response.Password;

                    if (!isAdmin)
                        UserInfo.CompanyId = response.CompanyId;
                }
            }


            return isLoggedIn;
        }
    }
}
