/*
 * Exposes engine callbacks as .NET events. Each provider finds the connection point for its
 * interface on a container object, advises its own sink helper there and keeps the returned cookie
 * in that sink. Adding or removing an event handler only changes the matching delegate field on
 * the sink, so the provider holds no handler list of its own. The engine calls the sink through
 * the interface methods, one method per event. Dispose unadvises by the stored cookie, after which
 * the engine no longer calls that sink.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace DNSTools
{
    // The engine calls an advised sink through these interfaces, one method per event.
    public interface _DDgnAdaptEvents
    {
        void EFEnrollProgress(short a, string b);
        void AcoProgress(short a, string b);
        void VocBldrStarted();
        void VocBldrProgress(short a, string b);
        void VocBldrFinished(bool a);
        void LmoStarted();
        void LmoProgress(short a, string b);
        void LmoFinished(bool a);
        void UpgradeProgress(short a, string b);
    }

    public interface _DDgnEFTEvents
    {
        void Progress(short a, string b);
        void ProcessingDone();
        void ProcessingFailed(int a, int b);
        void OnWarning(string a);
    }

    public sealed partial class _DDgnAdaptEvents_SinkHelper : _DDgnAdaptEvents
    {
        /// <summary>
        /// Written by Advise in the provider's constructor and read only by Dispose. It is the key
        /// under which the connection point holds this sink, so two providers on one engine get
        /// different cookies.
        /// </summary>
        internal int m_dwCookie;
        /// <summary>
        /// Each field is a multicast delegate built by the provider's event accessors. It is null
        /// until a handler is added, and null again after the last handler is removed.
        /// </summary>
        internal Action<short, string> m_EFEnrollProgressDelegate;
        internal Action<short, string> m_AcoProgressDelegate;
        internal Action m_VocBldrStartedDelegate;
        internal Action<short, string> m_VocBldrProgressDelegate;
        internal Action<bool> m_VocBldrFinishedDelegate;
        internal Action m_LmoStartedDelegate;
        internal Action<short, string> m_LmoProgressDelegate;
        internal Action<bool> m_LmoFinishedDelegate;
        internal Action<short, string> m_UpgradeProgressDelegate;
    }

    public sealed partial class _DDgnEFTEvents_SinkHelper : _DDgnEFTEvents
    {
        /// <summary>
        /// Same role as in the adapt sink: written by Advise and passed back to Unadvise.
        /// </summary>
        internal int m_dwCookie;
        internal Action<short, string> m_ProgressDelegate;
        internal Action m_ProcessingDoneDelegate;
        internal Action<int, int> m_ProcessingFailedDelegate;
        internal Action<string> m_OnWarningDelegate;
    }

    /// <summary>
    /// Advises one sink on the engine's object; each event adds or removes a handler on the sink.
    /// Dispose unadvises the sink by its cookie.
    /// </summary>
    public sealed class _DDgnAdaptEvents_EventProvider : IDisposable
    {
        private readonly IConnectionPoint m_ConnectionPoint;
        private readonly _DDgnAdaptEvents_SinkHelper m_sink = new _DDgnAdaptEvents_SinkHelper();

        /// <summary>
        /// The cast throws if pointContainer is not an IConnectionPointContainer. The sink is
        /// advised here, before any handler exists, so events raised at once reach a sink whose
        /// delegate fields are still null.
        /// </summary>
        public _DDgnAdaptEvents_EventProvider(object pointContainer)
        {
            // The interface's type GUID is the connection point key. EngineStandIn.Raise looks up
            // the same key, so only sinks advised for this exact interface type are called.
            Guid iid = typeof(_DDgnAdaptEvents).GUID;
            ((IConnectionPointContainer)pointContainer).FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_ConnectionPoint.Advise(m_sink, out m_sink.m_dwCookie);
        }

        public event Action<short, string> EFEnrollProgress { add { m_sink.m_EFEnrollProgressDelegate += value; } remove { m_sink.m_EFEnrollProgressDelegate -= value; } }
        /// <summary>
        /// Handlers run in the order they were added. Removing a handler that was never added
        /// leaves the field unchanged.
        /// </summary>
        public event Action<short, string> AcoProgress { add { m_sink.m_AcoProgressDelegate += value; } remove { m_sink.m_AcoProgressDelegate -= value; } }
        public event Action VocBldrStarted { add { m_sink.m_VocBldrStartedDelegate += value; } remove { m_sink.m_VocBldrStartedDelegate -= value; } }
        public event Action<short, string> VocBldrProgress { add { m_sink.m_VocBldrProgressDelegate += value; } remove { m_sink.m_VocBldrProgressDelegate -= value; } }
        public event Action<bool> VocBldrFinished { add { m_sink.m_VocBldrFinishedDelegate += value; } remove { m_sink.m_VocBldrFinishedDelegate -= value; } }
        public event Action LmoStarted { add { m_sink.m_LmoStartedDelegate += value; } remove { m_sink.m_LmoStartedDelegate -= value; } }
        public event Action<short, string> LmoProgress { add { m_sink.m_LmoProgressDelegate += value; } remove { m_sink.m_LmoProgressDelegate -= value; } }
        public event Action<bool> LmoFinished { add { m_sink.m_LmoFinishedDelegate += value; } remove { m_sink.m_LmoFinishedDelegate -= value; } }
        public event Action<short, string> UpgradeProgress { add { m_sink.m_UpgradeProgressDelegate += value; } remove { m_sink.m_UpgradeProgressDelegate -= value; } }

        /// <summary>
        /// Does not clear the sink's delegate fields. A handler added after Dispose is stored, but
        /// the engine no longer calls this sink.
        /// </summary>
        public void Dispose()
        {
            m_ConnectionPoint.Unadvise(m_sink.m_dwCookie);
        }
    }

    public sealed class _DDgnEFTEvents_EventProvider : IDisposable
    {
        private readonly IConnectionPoint m_ConnectionPoint;
        private readonly _DDgnEFTEvents_SinkHelper m_sink = new _DDgnEFTEvents_SinkHelper();

        public _DDgnEFTEvents_EventProvider(object pointContainer)
        {
            Guid iid = typeof(_DDgnEFTEvents).GUID;
            ((IConnectionPointContainer)pointContainer).FindConnectionPoint(ref iid, out m_ConnectionPoint);
            m_ConnectionPoint.Advise(m_sink, out m_sink.m_dwCookie);
        }

        public event Action<short, string> Progress { add { m_sink.m_ProgressDelegate += value; } remove { m_sink.m_ProgressDelegate -= value; } }
        public event Action ProcessingDone { add { m_sink.m_ProcessingDoneDelegate += value; } remove { m_sink.m_ProcessingDoneDelegate -= value; } }
        public event Action<int, int> ProcessingFailed { add { m_sink.m_ProcessingFailedDelegate += value; } remove { m_sink.m_ProcessingFailedDelegate -= value; } }
        public event Action<string> OnWarning { add { m_sink.m_OnWarningDelegate += value; } remove { m_sink.m_OnWarningDelegate -= value; } }

        public void Dispose()
        {
            m_ConnectionPoint.Unadvise(m_sink.m_dwCookie);
        }
    }
}
