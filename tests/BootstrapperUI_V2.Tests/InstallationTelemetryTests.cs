/*
 * Tests the installer telemetry controllers through their public calls. Covered are reading
 * details from an installer command line, building positional request URIs for each source
 * environment, sending a GET with a user agent to a local HttpListener, and reading, generating
 * and storing the installation id and the source environment setting. Each test builds its own
 * controller and, where needed, its own InMemoryRegistry, so no state is shared between tests. The
 * registry is handed over through SetRegistryController or the constructor before the method under
 * test runs.
 */
using Intel.DSA.CommonCore.Controllers.Network;
using Intel.DSA.CommonCore.Controllers.Telemetry;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Models.Network;
using Microsoft.Win32;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace BootstrapperUI_V2.Tests
{
    public class InstallationTelemetryTests
    {
        private const string ProductKey = "Software\\Intel\\Driver and Support Assistant";

        [Fact]
        public void GetDetailsFromCommandLine_ReadsEachDetailAndSkipsABadOne()
        {
            var controller = new InstallationTelemetryController(DiscardingLogging.Create());

            // Key names match regardless of case, since dsasourceenvironment is read, and so do
            // values, since wrapped gives Wrapped. The -quiet switch has no key=value form and is
            // passed over.
            var details = controller.GetDetailsFromCommandLine("-quiet dsasourceenvironment=Qa DsaInvokedProgramName=wrapped DsaRequestInitiator=Nobody");

            Assert.Equal(SourceEnvironment.Qa, details.SourceEnvironment);
            Assert.Equal(TelemetryInvokedProgramName.Wrapped, details.InvokedProgramName);
            // Nobody names no TelemetryRequestInitiator member, so that detail stays null while
            // the other two still parse.
            Assert.Null(details.RequestInitiator);
        }

        /// <summary>
        /// Install and Success appear as 1 and 0 after v2, and the host follows the environment,
        /// with null giving the plain production host. An empty toVersion is skipped but later
        /// segments follow (second row). A null result ends the path and drops the detail (third
        /// row). The detail 1/x is appended as written, which adds two segments.
        /// </summary>
        [Theory]
        [InlineData(SourceEnvironment.Dev, "1.2", "0", "1/x", "https://telemetry-dev.example/v2/1/0/1.2/0/1/x")]
        [InlineData(null, "", "5", null, "https://telemetry.example/v2/1/0/5")]
        [InlineData(SourceEnvironment.Qa, "1.2", null, "1/x", "https://telemetry-qa.example/v2/1/0/1.2")]
        [InlineData(SourceEnvironment.Staging, "", null, null, "https://telemetry-preprod.example/v2/1/0")]
        public void GetRequest_BuildsPositionalSegments(SourceEnvironment? environment, string toVersion, string? result, string? detail, string expected)
        {
            var controller = new InstallationTelemetryController(DiscardingLogging.Create());

            Uri request = controller.GetRequest(TelemetryResource.Install, TelemetryAction.Success, environment, toVersion, result, detail);

            Assert.Equal(expected, request.ToString());
        }

        [Fact]
        public async Task SendGetRequest_SendsTheFirstUserAgentAndReportsTheStatus()
        {
            var networkController = new TelemetryNetworkController(DiscardingLogging.Create());
            UserAgent userAgent = InstallationTelemetryController.CreateUserAgent(TelemetryProgramName.DSAInstaller, "1.0.0.0",
                "01234567-89ab-cdef-0123-456789abcdef", TelemetryInvokedProgramName.Installer, TelemetryRequestInitiator.User, "2.0");
            // Only the first agent is kept: the second call returns false, and the request below
            // still carries the first agent.
            Assert.True(networkController.SetUserAgent(userAgent));
            Assert.False(networkController.SetUserAgent(new UserAgent { ProgramName = "Other" }));

            // Port 0 lets the system pick a free port; the listener is stopped so that
            // HttpListener can bind that port.
            var portFinder = new TcpListener(IPAddress.Loopback, 0);
            portFinder.Start();
            int port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
            portFinder.Stop();
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();

            // The task is awaited only after the listener has answered; awaiting it first would
            // wait on a response that is never sent.
            Task<bool> found = networkController.SendGetRequest(new Uri($"http://127.0.0.1:{port}/found"));
            HttpListenerContext context = await listener.GetContextAsync();
            string receivedAgent = context.Request.UserAgent;
            context.Response.Close();
            Assert.True(await found);
            // The agent follows UserAgent.ToString, where Installer and User appear as their
            // numbers, 1 and 1.
            Assert.Equal("DSAInstaller/1.0.0.0 (01234567-89ab-cdef-0123-456789abcdef; 1; 1; 2.0)", receivedAgent);

            Task<bool> missing = networkController.SendGetRequest(new Uri($"http://127.0.0.1:{port}/missing"));
            context = await listener.GetContextAsync();
            // A 404 makes SendGetRequest report false, while the default status above reported
            // true.
            context.Response.StatusCode = 404;
            context.Response.Close();
            Assert.False(await missing);
        }

        [Fact]
        public void GetInstallationId_ReadsAValidIdNormalised()
        {
            var registry = new InMemoryRegistry();
            // The id is stored in upper case but is read back in lower-case D format.
            registry.SetStringValue(RegistryHive.LocalMachine, ProductKey, "InstallationId", "01234567-89AB-CDEF-0123-456789ABCDEF");
            var controller = new InstallationTelemetryController(DiscardingLogging.Create());
            controller.SetRegistryController(registry);

            Assert.Equal("01234567-89ab-cdef-0123-456789abcdef", controller.GetInstallationId());
        }

        /// <summary>
        /// Three cases must throw: no key, a key without the value, and an id wrapped in braces
        /// instead of the plain D format.
        /// </summary>
        [Theory]
        [InlineData(false, null)]
        [InlineData(true, null)]
        [InlineData(true, "{01234567-89ab-cdef-0123-456789abcdef}")]
        public void GetInstallationId_ThrowsForAMissingOrInvalidId(bool keyExists, string? storedId)
        {
            var registry = new InMemoryRegistry();
            if (keyExists)
            {
                registry.CreateKeyIfNotExist(RegistryHive.LocalMachine, ProductKey);
            }
            if (storedId != null)
            {
                registry.SetStringValue(RegistryHive.LocalMachine, ProductKey, "InstallationId", storedId);
            }
            var controller = new InstallationTelemetryController(DiscardingLogging.Create());
            controller.SetRegistryController(registry);

            // Assert.Throws matches the exact type, so the controller must throw Exception itself,
            // not a subclass such as DsaRegistryException.
            Assert.Throws<Exception>(() => controller.GetInstallationId());
        }

        [Fact]
        public void GetOrGenerateInstallationId_StoresANewValidId()
        {
            var registry = new InMemoryRegistry();
            var controller = new InstallationTelemetryController(DiscardingLogging.Create());
            controller.SetRegistryController(registry);

            string generated = controller.GetOrGenerateInstallationId();

            // With no product key present, a new id is created. It must parse as a D-format GUID
            // and be the value written under ProductKey.
            Assert.True(Guid.TryParseExact(generated, "D", out _));
            Assert.Equal(generated, registry.GetStringValue(RegistryHive.LocalMachine, ProductKey, "InstallationId"));
        }

        [Fact]
        public void SetInstallationId_IsFalseWithNoneStored()
        {
            var registry = new InMemoryRegistry();
            var controller = new InstallationTelemetryController(DiscardingLogging.Create());
            controller.SetRegistryController(registry);

            // SetInstallationId does not create the key: with nothing stored it returns false, and
            // the key still does not exist afterwards.
            Assert.False(controller.SetInstallationId("01234567-89ab-cdef-0123-456789abcdef"));
            Assert.False(registry.DoesKeyExist(RegistryHive.LocalMachine, ProductKey));
        }

        /// <summary>
        /// The source environment setting counts only when the data environment flag is present.
        /// Without the flag, a stored 2 still gives Production. With the flag, 1 gives Qa, while
        /// the out-of-range 7 and the name Dev both fall back to Production.
        /// </summary>
        [Theory]
        [InlineData(false, null, SourceEnvironment.Production)]
        [InlineData(true, "1", SourceEnvironment.Qa)]
        [InlineData(true, "7", SourceEnvironment.Production)]
        [InlineData(true, "Dev", SourceEnvironment.Production)]
        public void GetSourceEnvironment_ReadsTheSettingsKey(bool flagSet, string? setting, SourceEnvironment expected)
        {
            const string settingsKey = @"SOFTWARE\Intel\Driver and Support Assistant\Settings";
            var registry = new InMemoryRegistry();
            if (flagSet)
            {
                // An empty value is enough to set the flag, so only its presence matters here.
                registry.SetStringValue(RegistryHive.LocalMachine, settingsKey, TelemetrySettingsReadController.DATA_ENVIRONMENT_SETTING_NAME, "");
            }
            registry.SetStringValue(RegistryHive.LocalMachine, settingsKey, TelemetrySettingsReadController.SOURCE_ENVIRONMENT_SETTING_NAME, setting ?? "2");

            // This controller takes the registry in its constructor rather than through
            // SetRegistryController.
            var settings = new TelemetrySettingsReadController(DiscardingLogging.Create(), registry);

            Assert.Equal(expected, settings.GetSourceEnvironment());
        }
    }
}
