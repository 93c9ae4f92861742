/*
 * Checks that TelemetryController turns install, uninstall and upgrade results into event XML and
 * hands it to the writer with the matching event id. CapturingTelemetryWriter keeps each call, so
 * a test can assert one event or none. The version given to the constructor appears in the XML.
 */
using Intel.DSA.CommonCore.Controllers.Telemetry;
using Intel.DSA.CommonCore.Models.Telemetry;
using Xunit;

namespace BootstrapperUI_V2.Tests
{
    public class TelemetryControllerTests
    {
        [Fact]
        public void RecordAppInstall_WritesTheEventXmlWithItsId()
        {
            var writer = new CapturingTelemetryWriter();
            var telemetry = new TelemetryController(writer, "2.0");

            telemetry.RecordAppInstall("Pass", TelemetryInstallerType.Installer);

            var (eventData, eventId) = Assert.Single(writer.Events);
            Assert.Equal(TelemetryEventIds.AppInstall, eventId);
            Assert.StartsWith("<TelemetryEventAppInstall", eventData);
            Assert.Contains("<InstallResult>Pass</InstallResult><Source>Installer</Source><DsaVersion>2.0</DsaVersion>", eventData);
        }

        [Fact]
        public void RecordEvents_WriteNothingForABlankResultOrARestart()
        {
            var writer = new CapturingTelemetryWriter();
            var telemetry = new TelemetryController(writer, "2.0");

            // A whitespace-only or empty result writes nothing.
            telemetry.RecordAppInstall(" ", TelemetryInstallerType.Installer);
            telemetry.RecordAppUninstall("", TelemetryInstallerType.Uninstaller);
            // An upgrade whose previous version equals the controller's version (2.0) writes no
            // event; the test name calls this a restart.
            telemetry.RecordAppUpgrade("Pass", "2.0", TelemetryInstallerType.ForceUpgrade);

            Assert.Empty(writer.Events);
        }

        [Fact]
        public void RecordAppUpgrade_EscapesPercentReferences()
        {
            var writer = new CapturingTelemetryWriter();
            var telemetry = new TelemetryController(writer, "2.0");

            telemetry.RecordAppUpgrade("Fail %12", "1.0", TelemetryInstallerType.Wrapped);

            var (eventData, eventId) = Assert.Single(writer.Events);
            Assert.Equal(TelemetryEventIds.AppUpgrade, eventId);
            // A percent sign in the result is written as a dollar sign, so "Fail %12" comes out as
            // "Fail $12".
            Assert.Contains("<PreviousVersion>1.0</PreviousVersion><UpgradeResult>Fail $12</UpgradeResult>", eventData);
        }
    }
}
