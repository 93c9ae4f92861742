/*
 * Tests the bootstrapper's helpers and view models directly: the file hash check, HRESULT
 * translation, build kind detection, install logging, and the progress and failure view models.
 * Engine events reach the view models through TestBootstrapperApplication, which calls the
 * protected event raisers synchronously, so each assertion sees the state right after the event
 * before it. Log lines go to RecordingEngine, which keeps each one with its level or throws on
 * demand. No engine runs, and engine members the tests don't use throw NotSupportedException.
 */
using Bootstrapper.Models.Util;
using BootstrapperUI;
using BootstrapperUI.Controllers;
using BootstrapperUI.ViewModels;
using CommunityToolkit.Mvvm.Input;
using Intel.DSA.CommonCore.Controllers;
using Intel.DSA.CommonCore.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Cryptography;
using WixToolset.BootstrapperApplicationApi;
using Xunit;
using ResourceStrings = BootstrapperUI_V2.Resources.Resources;

namespace BootstrapperUI_V2.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void IsHashValid_ComparesTheSha512OfTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "DCA package");
                // The expected hash is the lowercase hex SHA-512 of the file's bytes, so
                // IsHashValid must accept this form.
                string hash = Convert.ToHexString(SHA512.HashData(File.ReadAllBytes(path))).ToLowerInvariant();

                Assert.True(FileChecker.IsHashValid(path, hash));
                // A string of zeros of the same length must fail, so the check compares content
                // and not just length.
                Assert.False(FileChecker.IsHashValid(path, new string('0', hash.Length)));
            }
            finally
            {
                File.Delete(path);
            }

            // The file was deleted in the finally block, so this proves the file is read before
            // any comparison rather than failing quietly.
            Assert.Throws<FileNotFoundException>(() => FileChecker.IsHashValid(path, "00"));
        }

        /// <summary>
        /// Only facility 7 (Win32) HRESULTs are reduced to their low word: 0x80070642 has low word
        /// 0x0642, which is 1602. 0x80004005 has facility 0, so it comes back unchanged, and a
        /// plain positive code like 5 passes through as well.
        /// </summary>
        [Theory]
        [InlineData(unchecked((int)0x80070642), 1602)]
        [InlineData(unchecked((int)0x80004005), unchecked((int)0x80004005))]
        [InlineData(5, 5)]
        public void HResultToWin32_TakesTheLowWordOfWin32HResultsOnly(int hResult, int expected)
        {
            Assert.Equal(expected, ErrorHelper.HResultToWin32(hResult));
        }

        [Fact]
        public void HResultToMessage_DescribesSuccessFailureAndSuccessCodes()
        {
            Assert.Equal("OK", ErrorHelper.HResultToMessage(0));
            // Failure codes start with their eight-digit hex form and a space, followed by text
            // the test doesn't pin down.
            Assert.StartsWith("0x80070005 ", ErrorHelper.HResultToMessage(unchecked((int)0x80070005)));
            // Success codes other than zero are written as the decimal value followed by the hex
            // value in brackets.
            Assert.Equal("Result 1 (0x1)", ErrorHelper.HResultToMessage(1));
        }

        [Theory]
        [InlineData("Debug", true, false, false)]
        [InlineData("Beta", false, true, false)]
        [InlineData("Release", false, false, true)]
        public void BuildKindController_TellsTheKindFromTheAssemblyConfiguration(string configuration, bool dev, bool beta, bool prod)
        {
            // The dynamic assembly carries only this AssemblyConfigurationAttribute, so the
            // controller's answer can depend on nothing but the configuration string.
            var configurationAttribute = new CustomAttributeBuilder(typeof(AssemblyConfigurationAttribute).GetConstructor(new[] { typeof(string) }), new object[] { configuration });
            var buildKind = new BuildKindController();
            buildKind.SetAssembly(AssemblyBuilder.DefineDynamicAssembly(new AssemblyName(configuration), AssemblyBuilderAccess.Run, new[] { configurationAttribute }));

            // Each configuration must set exactly one of the three flags.
            Assert.Equal((dev, beta, prod), (buildKind.IsDevBuild(), buildKind.IsBetaBuild(), buildKind.IsProdBuild()));
        }

        /// <summary>
        /// With one package, the view model takes the first number of ExecuteProgress while
        /// installing and the second while repairing. With several packages it ignores
        /// ExecuteProgress, so Progress stays at its starting 0.
        /// </summary>
        [Theory]
        [InlineData(false, InstallState.Installing, 40)]
        [InlineData(false, InstallState.Repairing, 10)]
        [InlineData(true, InstallState.Installing, 0)]
        public void ProgressVM_TakesProgressFromExecuteProgressWithOnePackage(bool hasMultiplePackages, InstallState installState, int expected)
        {
            var application = new TestBootstrapperApplication();
            var progress = new ProgressVM(application, new RelayCommand(() => { }), hasMultiplePackages, installState);

            application.RaiseExecuteProgress(new ExecuteProgressEventArgs("DriverSupportAssistantInstaller", 40, 10));

            Assert.Equal(expected, progress.Progress);
        }

        [Fact]
        public void ProgressVM_FollowsTheEngineWithSeveralPackages()
        {
            var application = new TestBootstrapperApplication();
            var progress = new ProgressVM(application, new RelayCommand(() => { }), true, InstallState.Installing);
            Assert.Equal(ResourceStrings.Initializing, progress.Message);

            // With several packages, Progress comes from the overall Progress event (55 here). The
            // message is chosen from the package id of the latest ExecuteMsiMessage.
            application.RaiseProgress(new ProgressEventArgs(55));
            application.RaiseExecuteMsiMessage(new ExecuteMsiMessageEventArgs("DCAInstaller"));
            Assert.Equal(55, progress.Progress);
            Assert.Equal("Intel® Computing Improvement Program", progress.Message);

            application.RaiseExecuteMsiMessage(new ExecuteMsiMessageEventArgs("DriverSupportAssistantInstaller"));
            // Execute progress for this package at 97 leaves cancel enabled.
            application.RaiseExecuteProgress(new ExecuteProgressEventArgs("DCAInstaller", 97, 99));
            Assert.Equal(ResourceStrings.ProgramName, progress.Message);
            Assert.True(progress.CancelEnabled);

            // At 98 for the same package, cancel is turned off, so a late cancel can't cut off the
            // end of that package.
            application.RaiseExecuteProgress(new ExecuteProgressEventArgs("DCAInstaller", 98, 99));
            Assert.False(progress.CancelEnabled);
        }

        [Fact]
        public void InstallerLoggingController_WritesOneLineAndLeavesOutEmptyParts()
        {
            var engine = new RecordingEngine();
            ILogging logging = new InstallerLoggingController(engine);

            logging.TraceError("Failed", "detail", typeof(ProgramTests));
            logging.TraceWarning("", new InvalidOperationException("boom"), typeof(ProgramTests));

            // A line is the caller's full type name, a colon, then the non-empty parts joined by
            // single spaces. Errors are logged at LogLevel.Error.
            Assert.Equal((LogLevel.Error, "BootstrapperUI_V2.Tests.ProgramTests: Failed detail"), engine.Lines[0]);
            Assert.Equal(LogLevel.Standard, engine.Lines[1].Level);
            // The empty message is left out, so the exception's text follows the prefix directly.
            // Warnings are logged at LogLevel.Standard.
            Assert.StartsWith("BootstrapperUI_V2.Tests.ProgramTests: System.InvalidOperationException: boom", engine.Lines[1].Message);
        }

        [Fact]
        public void InstallerLoggingController_SwallowsAFailingEngine()
        {
            ILogging logging = new InstallerLoggingController(new RecordingEngine { Throws = true });

            // Record.Exception returns null when nothing was thrown, so an engine that fails while
            // logging must not break the caller.
            Assert.Null(Record.Exception(() => logging.TraceInformation("message", typeof(ProgramTests))));
        }

        /// <summary>
        /// Known codes pick a specific resource pair: 1618, the Win32 HRESULT 0x80070642, and 112
        /// each map to their own header and message keys.
        /// </summary>
        [Theory]
        [InlineData(1618, "InstallAlreadyRunningHeader", "InstallAlreadyRunning")]
        [InlineData(unchecked((int)0x80070642), "InstallCancelledHeader", "InstallCancelled")]
        [InlineData(112, "SetupFailed", "InstallFailedNoDiskspace")]
        public void FailureVM_ChoosesTheTextFromTheErrorCode(int errorCode, string header, string message)
        {
            var failure = new FailureVM(new WixToolset.BootstrapperApplicationApi.ErrorEventArgs(ErrorType.WindowsInstaller, errorCode, "engine text"), new RelayCommand(() => { }));

            // The texts are looked up by key at run time, so the test holds for any resource
            // language.
            Assert.Equal(ResourceStrings.ResourceManager.GetString(header), failure.Header);
            Assert.Equal(ResourceStrings.ResourceManager.GetString(message), failure.Message);
        }

        [Fact]
        public void FailureVM_ShowsTheHashFailureAndOtherCodesUnderSetupFailed()
        {
            var close = new RelayCommand(() => { });

            // The third argument marks a hash failure. It wins over the error code, which would
            // otherwise give the cancelled texts.
            var hashFailure = new FailureVM(new ApplyCompleteEventArgs(unchecked((int)0x80070642), ApplyRestart.None), close, true);
            var other = new FailureVM(new WixToolset.BootstrapperApplicationApi.ErrorEventArgs(ErrorType.WindowsInstaller, 1603, "engine text"), close);
            var emptyMessage = new FailureVM("", close);

            Assert.Equal((ResourceStrings.SetupFailed, ResourceStrings.InstallFailedStopBlock), (hashFailure.Header, hashFailure.Message));
            // Unmapped codes fall back to the code, a dash, the engine's text, and the generic
            // install error text.
            Assert.Equal((ResourceStrings.SetupFailed, $"1603 - engine text {ResourceStrings.InstallError}"), (other.Header, other.Message));
            // An empty message string gives the generic SetupFailure text.
            Assert.Equal((ResourceStrings.SetupFailed, ResourceStrings.SetupFailure), (emptyMessage.Header, emptyMessage.Message));
        }

        /// <summary>
        /// Exposes the protected On* methods so a test can raise one engine event at a time. Run is
        /// empty because no engine loop is needed.
        /// </summary>
        private class TestBootstrapperApplication : BootstrapperApplication
        {
            protected override void Run()
            {
            }

            public void RaiseExecuteProgress(ExecuteProgressEventArgs args) => OnExecuteProgress(args);

            public void RaiseProgress(ProgressEventArgs args) => OnProgress(args);

            public void RaiseExecuteMsiMessage(ExecuteMsiMessageEventArgs args) => OnExecuteMsiMessage(args);
        }

        /// <summary>
        /// Only Log is implemented; every other engine call throws, so a logging controller that
        /// touches anything else fails the test.
        /// </summary>
        private class RecordingEngine : IEngine
        {
            public bool Throws { get; set; }

            public List<(LogLevel Level, string Message)> Lines { get; } = new List<(LogLevel, string)>();

            public void Log(LogLevel level, string message)
            {
                // Set Throws to make every Log call fail, for checking that the logging controller
                // swallows engine errors.
                if (Throws)
                {
                    throw new InvalidOperationException("engine gone");
                }

                Lines.Add((level, message));
            }

            public void Detect() => throw new NotSupportedException();
            public void Plan(LaunchAction action) => throw new NotSupportedException();
            public void Apply(IntPtr hwndParent) => throw new NotSupportedException();
            public void Quit(int exitCode) => throw new NotSupportedException();
            public void SetVariableNumeric(string name, long value) => throw new NotSupportedException();
            public void SetVariableString(string name, string value, bool formatted) => throw new NotSupportedException();
            public string GetVariableString(string name) => throw new NotSupportedException();
            public long GetVariableNumeric(string name) => throw new NotSupportedException();
            public string FormatString(string format) => throw new NotSupportedException();
        }
    }
}
