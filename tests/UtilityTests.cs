/*
 * Tests the installer helpers in-process: some tests change or read process-wide state such as the
 * working directory and UserInfo, and the API test runs CallApi against a local HttpListener
 * served from a background task.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using JALNEDOR.FileSecure.Installer.UI.Constants;
using JALNEDOR.FileSecure.Installer.UI.Entities;
using JALNEDOR.FileSecure.Installer.UI.InstallationSteps.Information;
using JALNEDOR.FileSecure.Installer.UI.Utility;
using Xunit;
namespace Installer.UI.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void GetApplicationDirectoryIgnoresWorkingDirectory()
        {
            // Moves the process into a new temp folder, so a result taken from the working
            // directory would not match.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            Assert.Equal(Path.GetDirectoryName(typeof(UtilityTests).Assembly.Location), Utility.GetApplicationDirectory());
        }

        [Fact]
        public void GetProgramFilesFolderEndsWithProgramFiles()
        {
            // Only the suffix is checked, with a backslash separator.
            Assert.EndsWith("\\Program Files", Utility.GetProgramFilesFolder());
        }

        /// <summary>
        /// Each case must be refused: a plain password, a value flagged as already hashed, and an
        /// admin login.
        /// </summary>
        [Theory]
        [InlineData("alice", "secret", false, false)]
        [InlineData("alice", "5EBE2294ECD0E0F08EAB7690D2A6EE69", false, true)]
        [InlineData("admin", "ACME", true, false)]
        public void VerifyUserLicenseIsRefused(string username, string auth, bool isAdmin, bool isAlreadyHashedPassword)
        {
            Assert.False(Utility.VerifyUserLicense(username, auth, isAdmin, isAlreadyHashedPassword));
            // UserInfo is static, so this also depends on no earlier test having set
            // EncryptionKey.
            Assert.Null(UserInfo.EncryptionKey);
        }

        [Fact]
        public void CallApiReadsJsonAndFailsOnErrorStatus()
        {
            // Port 0 lets the OS pick a free port, which is released so HttpListener can bind it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)free.LocalEndpoint).Port}/";
            free.Stop();
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // Answers exactly two requests in order: JSON with the default 200 status, then an
                // empty 500 reply.
                Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    byte[] json = Encoding.UTF8.GetBytes("{\"EncryptionKey\":\"k\",\"CompanyId\":\"7\"}");
                    context.Response.OutputStream.Write(json, 0, json.Length);
                    context.Response.Close();
                    context = listener.GetContext();
                    context.Response.StatusCode = 500;
                    context.Response.Close();
                });
                ApiResponse response = RESTHelper.CallApi<ApiResponse>(url, "GET", "");
                Assert.Equal("k", response.EncryptionKey);
                Assert.Equal("7", response.CompanyId);
                // This call gets the 500 reply, so CallApi returns null.
                Assert.Null(RESTHelper.CallApi<ApiResponse>(url, "GET", ""));
            }
        }
    }
}
