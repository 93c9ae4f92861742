// Stands in for the WixToolset.BootstrapperApplicationApi package: the application base class that the
// engine creates, runs and raises its events on.
using System;

namespace WixToolset.BootstrapperApplicationApi
{
    public abstract class BootstrapperApplication
    {
        // The stand-in engine has no related bundles, payloads to resolve or errors, so it raises
        // none of DetectRelatedBundle, DetectRelatedMsiPackage, PlanRelatedBundleType,
        // CacheAcquireResolving and Error.
#pragma warning disable CS0067
        public event EventHandler<DetectRelatedBundleEventArgs> DetectRelatedBundle;

        public event EventHandler<DetectRelatedMsiPackageEventArgs> DetectRelatedMsiPackage;

        public event EventHandler<DetectPackageCompleteEventArgs> DetectPackageComplete;

        public event EventHandler<DetectCompleteEventArgs> DetectComplete;

        public event EventHandler<PlanRelatedBundleTypeEventArgs> PlanRelatedBundleType;

        public event EventHandler<PlanCompleteEventArgs> PlanComplete;

        public event EventHandler<ApplyCompleteEventArgs> ApplyComplete;

        public event EventHandler<CacheAcquireResolvingEventArgs> CacheAcquireResolving;

        public event EventHandler<ExecutePackageBeginEventArgs> ExecutePackageBegin;

        public event EventHandler<ExecuteProgressEventArgs> ExecuteProgress;

        public event EventHandler<ExecuteMsiMessageEventArgs> ExecuteMsiMessage;

        public event EventHandler<ProgressEventArgs> Progress;

        public event EventHandler<ErrorEventArgs> Error;
#pragma warning restore CS0067

        protected internal virtual void OnCreate(CreateEventArgs args)
        {
        }

        protected internal abstract void Run();

        /// <summary>
        /// These raisers are protected internal so that this stub's runner can call them directly;
        /// in WiX they are protected, and the engine reaches them through the application
        /// interface.
        /// </summary>
        protected internal virtual void OnDetectPackageComplete(DetectPackageCompleteEventArgs args)
        {
            DetectPackageComplete?.Invoke(this, args);
        }

        protected internal virtual void OnDetectComplete(DetectCompleteEventArgs args)
        {
            DetectComplete?.Invoke(this, args);
        }

        protected internal virtual void OnPlanComplete(PlanCompleteEventArgs args)
        {
            PlanComplete?.Invoke(this, args);
        }

        protected internal virtual void OnApplyComplete(ApplyCompleteEventArgs args)
        {
            ApplyComplete?.Invoke(this, args);
        }

        protected internal virtual void OnExecutePackageBegin(ExecutePackageBeginEventArgs args)
        {
            ExecutePackageBegin?.Invoke(this, args);
        }

        protected internal virtual void OnExecuteProgress(ExecuteProgressEventArgs args)
        {
            ExecuteProgress?.Invoke(this, args);
        }

        protected internal virtual void OnExecuteMsiMessage(ExecuteMsiMessageEventArgs args)
        {
            ExecuteMsiMessage?.Invoke(this, args);
        }

        protected internal virtual void OnProgress(ProgressEventArgs args)
        {
            Progress?.Invoke(this, args);
        }
    }
}
