/*
 * Static copies of ApiResponse's four values, shared across the process; the tests expect a
 * refused licence check to leave EncryptionKey null.
 */
namespace JALNEDOR.FileSecure.Installer.UI.InstallationSteps.Information
{
    public static class UserInfo
    {
        public static string EncryptionKey { get; set; }
        public static string Username { get; set; }
        public static string Password { get; set; }
        public static string CompanyId { get; set; }
    }
}
