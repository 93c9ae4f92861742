// Stands in for the WixToolset.BootstrapperApplicationApi package: the event arguments this project's
// handlers read and set.
using System;

namespace WixToolset.BootstrapperApplicationApi
{
    public class CreateEventArgs : EventArgs
    {
        public CreateEventArgs(IEngine engine, IBootstrapperCommand command)
        {
            Engine = engine;
            Command = command;
        }

        public IEngine Engine { get; }

        public IBootstrapperCommand Command { get; }
    }

    /// <summary>
    /// Here and in the other argument types without a constructor, every property keeps its
    /// default; in WiX the engine fills them.
    /// </summary>
    public class DetectRelatedBundleEventArgs : EventArgs
    {
        public string ProductCode { get; }

        public string BundleTag { get; }

        public string RelationType { get; }

        public bool PerMachine { get; }

        public string Version { get; }
    }

    public class DetectRelatedMsiPackageEventArgs : EventArgs
    {
        public string PackageId { get; }

        public bool PerMachine { get; }

        public string Version { get; }

        public RelatedOperation Operation { get; }
    }

    public class DetectPackageCompleteEventArgs : EventArgs
    {
        public DetectPackageCompleteEventArgs(string packageId, PackageState state)
        {
            PackageId = packageId;
            State = state;
        }

        public string PackageId { get; }

        public PackageState State { get; }
    }

    /// <summary>
    /// The Status of the detect, plan and apply results is an HRESULT: negative on failure.
    /// </summary>
    public class DetectCompleteEventArgs : EventArgs
    {
        public DetectCompleteEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; }
    }

    public class PlanRelatedBundleTypeEventArgs : EventArgs
    {
        public string BundleId { get; }

        public RelatedBundlePlanType Type { get; set; }
    }

    public class PlanCompleteEventArgs : EventArgs
    {
        public PlanCompleteEventArgs(int status)
        {
            Status = status;
        }

        public int Status { get; }
    }

    public class ApplyCompleteEventArgs : EventArgs
    {
        public ApplyCompleteEventArgs(int status, ApplyRestart restart)
        {
            Status = status;
            Restart = restart;
        }

        public int Status { get; }

        public ApplyRestart Restart { get; }
    }

    public class CacheAcquireResolvingEventArgs : EventArgs
    {
        public bool FoundLocal { get; }

        public string DownloadUrl { get; }

        public CacheResolveOperation Action { get; set; }
    }

    public class ExecutePackageBeginEventArgs : EventArgs
    {
        public ExecutePackageBeginEventArgs(string packageId)
        {
            PackageId = packageId;
        }

        public string PackageId { get; }

        public bool Cancel { get; set; }
    }

    public class ExecuteProgressEventArgs : EventArgs
    {
        public ExecuteProgressEventArgs(string packageId, int progressPercentage, int overallPercentage)
        {
            PackageId = packageId;
            ProgressPercentage = progressPercentage;
            OverallPercentage = overallPercentage;
        }

        public string PackageId { get; }

        public int ProgressPercentage { get; }

        public int OverallPercentage { get; }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// WiX's progress arguments also carry a ProgressPercentage, which this stub leaves out.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        public ProgressEventArgs(int overallPercentage)
        {
            OverallPercentage = overallPercentage;
        }

        public int OverallPercentage { get; }

        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Only the package id is kept here; WiX's arguments also carry the message and a settable
    /// result.
    /// </summary>
    public class ExecuteMsiMessageEventArgs : EventArgs
    {
        public ExecuteMsiMessageEventArgs(string packageId)
        {
            PackageId = packageId;
        }

        public string PackageId { get; }
    }

    /// <summary>
    /// WiX's error arguments also name the package and a recommended result, which this stub leaves
    /// out.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(ErrorType errorType, int errorCode, string errorMessage)
        {
            ErrorType = errorType;
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public ErrorType ErrorType { get; }

        public int ErrorCode { get; }

        public string ErrorMessage { get; }

        public Result Result { get; set; }
    }
}
