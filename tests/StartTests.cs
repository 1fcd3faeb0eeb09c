/*
 * Checks what starting the add-in does under each licence state. Without a licence file, it shows
 * only the activation dialog and the engine constructor throws. With a written full-version
 * licence, it shows no dialog, sets the symbols folder and loads the font mapping. Activation
 * state is static and shared between tests, so Dispose resets it after each one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ActivationAX;
using com.aldaza.cdax;
using MapInXL;
using MapInXL.vo;
using Xunit;

namespace MapInXL.Tests
{
    public class StartTests : IDisposable
    {
        public void Dispose()
        {
            // The file, the activation state and the helper licence flag are all cleared so the
            // next test starts unlicensed.
            File.Delete(Activation.licenseFilePath);
            Activation.activationState = Activation.ActivationState.notActivated;
            Helpers.licence(false);
        }

        [Fact]
        public void startWithoutLicenceAsksForActivationAndLeavesTheEngineLocked()
        {
            File.Delete(Activation.licenseFilePath);
            List<string> dialogs;
            MapinxlAddin addin = Helpers.loadAddin(out dialogs);

            Assert.Equal(new[] { "MapInXL Activation" }, dialogs);
            Assert.NotNull(addin.mainRibbon);
            Assert.Equal(Activation.ActivationState.notActivated, Activation.activationState);
            Assert.Throws<Exception>(() => new CdAX());
        }

        [Fact]
        public void startBehindTheLicenceSetsTheSymbolsFolderAndTheFonts()
        {
            Activation.activationState = Activation.ActivationState.fullVersion;
            Assert.True(Activation.writeLicenseFile());
            Helpers.licence(true);
            // Clearing the cached fonts lets the assertions below see only what startup loaded.
            Param.fonts = null;
            List<string> dialogs;
            Helpers.loadAddin(out dialogs);

            Assert.Empty(dialogs);
            Assert.Equal(Path.Combine(Path.Combine(MapinxlAddin.addinPath, "param"), "symbols") + Path.DirectorySeparatorChar, CdAX.symbolURI);
            Assert.True(Directory.Exists(CdAX.symbolURI));
            Assert.Equal("arial regular", Param.getFontName("family:Arial-face:Regular"));
            Assert.Equal("family:Times New Roman-face:Bold", Param.getCdStringFont("times new roman bold"));
            // An unknown code falls back to the Arial Regular name.
            Assert.Equal("arial regular", Param.getFontName("unknown code"));
        }
    }
}
