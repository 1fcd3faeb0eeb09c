/*
 * Tests the activation code's licence handling, all of which lives in static state on Activation:
 * manual keys that must be refused, online activation answered by a local licence server, and
 * round trips of the licence file. Every test changes that shared state or writes the licence
 * file, so Dispose deletes the file and resets the state after each one. Test parallelization is
 * disabled for the assembly, so tests cannot interfere with each other. Keys come from keyFor,
 * which encrypts a pipe-separated field string with material taken from this machine's computer
 * code.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ActivationAX;
using ActivationAX.com.mapinxl.WebService;
using com.aldaza.cdax;
using com.aldaza.crypto;
using Xunit;

namespace MapInXL.Tests
{
    public class ActivationTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes each test instance after its test, so no licence file or activated state
        /// carries over into the next test.
        /// </summary>
        public void Dispose()
        {
            File.Delete(Activation.licenseFilePath);
            Activation.activationState = Activation.ActivationState.notActivated;
        }

        /// <summary>
        /// Builds the key material by repeating the computer code until it is at least 32
        /// characters long. The first 32 characters become the first RijndaelCrypto argument and
        /// the last 16 the second. For example, a 12-character code is repeated to 36 characters,
        /// giving characters 0–31 and 20–35.
        /// </summary>
        static string keyFor(string fields)
        {
            string code = CdAX.computerCode, seed = code;
            while (seed.Length < 32) seed += code;
            return new RijndaelCrypto(seed.Substring(0, 32), seed.Substring(seed.Length - 16)).encrypt(fields);
        }

        [Fact]
        public void manualKeysAreRefusedWithoutAnEngineLicence()
        {
            // First a string that is no key at all, then a well-formed key whose second field is
            // 0, then one whose second field is not a number; all of them must be refused.
            Assert.False(Activation.decryptManualActivationKey("not a key"));
            Assert.False(Activation.decryptManualActivationKey(keyFor("ENGINE LICENCE|0|" + DateTime.Today.ToString("yyyy-MM-dd"))));
            Assert.False(Activation.decryptManualActivationKey(keyFor("ENGINE LICENCE|zero|2026-01-01")));

            ActivateForm form = new ActivateForm();
            // Even a key with 30 in its second field and today's date is refused, because this
            // test never sets the engine licence with Helpers.licence.
            Dialogs.field<TextBox>(form, "manualKeyText").Text = keyFor("ENGINE LICENCE|30|" + DateTime.Today.ToString("yyyy-MM-dd"));
            // The click must open exactly one modal window, which dismiss closes and reports by
            // title. The button text shows the error, the state stays notActivated and no licence
            // file is written.
            Assert.Equal(new[] { "MapInXL Activation" }, Dialogs.dismiss(() => Dialogs.click(form, "manualActivateBtn_Click")));
            Assert.Equal("Invalid Activation key, please try again", Dialogs.field<Button>(form, "manualActivateBtn").Text);
            Assert.Equal(Activation.ActivationState.notActivated, Activation.activationState);
            Assert.False(File.Exists(Activation.licenseFilePath));
        }

        [Fact]
        public void onlineActivationIsRefusedByTheLicenceServer()
        {
            // Binding to port 0 lets the OS pick a free loopback port. The listener is stopped at
            // once so the licence server can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            LicenceServer.Server server = new LicenceServer.Server(port);
            server.start();
            try
            {
                // The service URL is a setting of the activation assembly, reached by reflection
                // through its Settings.Default. Overwriting it points the generated web service
                // client at the local server.
                Type settings = typeof(Activation).Assembly.GetType("ActivationAX.Properties.Settings");
                System.Configuration.SettingsBase defaults = (System.Configuration.SettingsBase)settings.GetProperty("Default").GetValue(null, null);
                defaults["ActivationAX_com_mapinxl_WebService_MapInXLApiService"] = "http://127.0.0.1:" + port + "/MapInXLApiv5.php";

                // A direct call with an empty licence id gets the server's refusal back as the
                // string "-6000", before any form is involved.
                Assert.Equal("-6000", new MapInXLApiv5Service().OnlineActivation(CdAX.computerCode, "", Activation.getProductVersion()));

                ActivateForm form = new ActivateForm();
                // An id that is only blanks is turned down with the invalid-id message.
                form.internetLicenseIdBox.Text = "  ";
                Dialogs.dismiss(() => Dialogs.click(form, "internetActivateBtn_Click"));
                Assert.Equal("Invalid License id, please try again", form.labelInternetActivationResult.Text);

                // A well-formed id reaches the server, which refuses it. The id is still stored in
                // Activation.licenceId, and the state stays notActivated.
                form.internetLicenseIdBox.Text = "ABCD-1234";
                Dialogs.dismiss(() => Dialogs.click(form, "internetActivateBtn_Click"));
                Assert.Equal("Unknow License Id, please try again", form.labelInternetActivationResult.Text);
                Assert.Equal("ABCD-1234", Activation.licenceId);
                Assert.Equal(Activation.ActivationState.notActivated, Activation.activationState);
            }
            finally
            {
                // Stopping the server in finally frees the port even when an assertion fails.
                server.stop();
            }
        }

        [Fact]
        public void licenceFileReadsBackTheStateAndEndsExpiredDemos()
        {
            // The licence file must not hold the licence id as plain text.
            Activation.activationState = Activation.ActivationState.fullVersion;
            Activation.timeLeft = 0;
            Activation.activationDate = new DateTime(2026, 3, 4);
            Activation.licenceId = "LIC-42";
            Assert.True(Activation.writeLicenseFile());
            Assert.DoesNotContain("LIC-42", File.ReadAllText(Activation.licenseFilePath));

            // The state and id are cleared before reading, so the asserted values can only have
            // come back from the file.
            Activation.activationState = Activation.ActivationState.notActivated;
            Activation.licenceId = "";
            Assert.Equal(Activation.ActivationState.fullVersion, Activation.readLicenseFile());
            Assert.Equal("LIC-42", Activation.licenceId);
            Assert.Equal(new DateTime(2026, 3, 4), Activation.activationDate);

            // A demo with 30 days left that was activated 31 days ago has run out, so reading it
            // back gives notActivated.
            Activation.activationState = Activation.ActivationState.activatedDemo;
            Activation.timeLeft = 30;
            Activation.activationDate = DateTime.Today.AddDays(-31);
            Assert.True(Activation.writeLicenseFile());
            Assert.Equal(Activation.ActivationState.notActivated, Activation.readLicenseFile());

            // A file that cannot be parsed also gives notActivated instead of throwing.
            File.WriteAllText(Activation.licenseFilePath, "garbage");
            Assert.Equal(Activation.ActivationState.notActivated, Activation.readLicenseFile());
        }
    }
}
