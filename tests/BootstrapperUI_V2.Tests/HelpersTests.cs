using Intel.DSA.CommonCore.Controllers;
using Intel.DSA.CommonCore.Enums;
using Intel.DSA.CommonCore.Helpers;
using System;
using System.IO;
using Xunit;

namespace BootstrapperUI_V2.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void GetArgValue_MatchesTheNameIgnoringCaseAndKeepsTheRestOfTheValue()
        {
            string[] args = { "-quiet", "Other=1", "dsaaction=a=b", "DsaAction=second" };

            Assert.Equal("a=b", InstallationHelpers.GetArgValue("DsaAction", args));
            Assert.Null(InstallationHelpers.GetArgValue("DsaResource", args));
        }

        [Fact]
        public void GetCommandLineValues_ReturnsEveryValue()
        {
            Assert.Equal(new[] { "12", "x" }, InstallationHelpers.GetCommandLineValues("callingProcessId", "-quiet callingProcessId=12 CALLINGPROCESSID=x callingProcessIdY=3"));
        }

        [Fact]
        public void GetErrorCodes_JoinsTheHResultsOutermostFirst()
        {
            var ex = new InvalidOperationException("outer", new FileNotFoundException("inner"));

            Assert.Equal("0x80131509_0x80070002", InstallationHelpers.GetErrorCodes(ex));
        }

        [Theory]
        [InlineData(112, true)]
        [InlineData(39, true)]
        [InlineData(unchecked((int)0x80070070), true)]
        [InlineData(unchecked((int)0x80070027), true)]
        [InlineData(5, false)]
        public void IsDiskFullExitCode_KnowsTheDiskFullCodes(int exitCode, bool expected)
        {
            Assert.Equal(expected, InstallationHelpers.IsDiskFullExitCode(exitCode));
        }

        [Fact]
        public void GetInstallationTelemetryDescription_IsTheNumber()
        {
            Assert.Equal("-1", TelemetryAction.Error.GetInstallationTelemetryDescription());
        }

        [Fact]
        public void BuildKindController_ReadsADebugBuildAsDev()
        {
            var buildKind = new BuildKindController();
            buildKind.SetAssembly(typeof(HelpersTests).Assembly);

            Assert.True(buildKind.IsDevBuild());
            Assert.False(buildKind.IsBetaBuild());
            Assert.False(buildKind.IsProdBuild());
        }
    }
}
