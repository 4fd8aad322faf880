/*
 * Two sealed sink classes receive event callbacks and pass each one, with its arguments unchanged,
 * to a matching delegate field. Each method reads its own delegate field and calls it when set;
 * otherwise it returns doing nothing, so events with no handler are dropped silently. The internal
 * constructors start every instance with a zero m_dwCookie and every delegate null, so nothing is
 * forwarded until a delegate is assigned. ClassInterfaceType.None stops COM interop from
 * generating a class interface, and FHidden marks each type as hidden in the type library.
 */
namespace DNSTools
{
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class _DDgnAdaptEvents_SinkHelper
    {
        /// <summary>
        /// The short and string arguments go straight to the delegate. The null check means a
        /// report that arrives before any handler is set is discarded instead of raising a
        /// NullReferenceException.
        /// </summary>
        public void EFEnrollProgress(short a, string b)
        {
            if (m_EFEnrollProgressDelegate != null)
            {
                m_EFEnrollProgressDelegate(a, b);
            }
            else
            {
                // The explicit return only ends the method. Every forwarding method in both
                // classes has the same empty else branch.
                return;
            }
        }
        public void AcoProgress(short a, string b)
        {
            if (m_AcoProgressDelegate != null)
            {
                m_AcoProgressDelegate(a, b);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// This event carries no arguments, so the delegate is invoked with none.
        /// </summary>
        public void VocBldrStarted()
        {
            if (m_VocBldrStartedDelegate != null)
            {
                m_VocBldrStartedDelegate();
            }
            else
            {
                return;
            }
        }
        public void VocBldrProgress(short a, string b)
        {
            if (m_VocBldrProgressDelegate != null)
            {
                m_VocBldrProgressDelegate(a, b);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// The bool is forwarded as is. Nothing here interprets it, and no method in either class
        /// returns a value to the caller.
        /// </summary>
        public void VocBldrFinished(bool a)
        {
            if (m_VocBldrFinishedDelegate != null)
            {
                m_VocBldrFinishedDelegate(a);
            }
            else
            {
                return;
            }
        }
        public void LmoStarted()
        {
            if (m_LmoStartedDelegate != null)
            {
                m_LmoStartedDelegate();
            }
            else
            {
                return;
            }
        }
        public void LmoProgress(short a, string b)
        {
            if (m_LmoProgressDelegate != null)
            {
                m_LmoProgressDelegate(a, b);
            }
            else
            {
                return;
            }
        }
        public void LmoFinished(bool a)
        {
            if (m_LmoFinishedDelegate != null)
            {
                m_LmoFinishedDelegate(a);
            }
            else
            {
                return;
            }
        }
        public void UpgradeProgress(short a, string b)
        {
            if (m_UpgradeProgressDelegate != null)
            {
                m_UpgradeProgressDelegate(a, b);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the helper.
        /// </summary>
        internal _DDgnAdaptEvents_SinkHelper()
        {
            // A zero cookie and all nine delegates set to null give the starting state, in which
            // every method above is a no-op.
            m_dwCookie = 0;
            m_EFEnrollProgressDelegate = null;
            m_AcoProgressDelegate = null;
            m_VocBldrStartedDelegate = null;
            m_VocBldrProgressDelegate = null;
            m_VocBldrFinishedDelegate = null;
            m_LmoStartedDelegate = null;
            m_LmoProgressDelegate = null;
            m_LmoFinishedDelegate = null;
            m_UpgradeProgressDelegate = null;
        }
    }

    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed partial class _DDgnEFTEvents_SinkHelper
    {
        /// <summary>
        /// This works like the first class: the short and string pass through when
        /// m_ProgressDelegate is set and are ignored otherwise.
        /// </summary>
        public void Progress(short a, string b)
        {
            if (m_ProgressDelegate != null)
            {
                m_ProgressDelegate(a, b);
            }
            else
            {
                return;
            }
        }
        public void ProcessingDone()
        {
            if (m_ProcessingDoneDelegate != null)
            {
                m_ProcessingDoneDelegate();
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// The two int values are handed on without inspection. If no delegate is assigned, the
        /// failure goes unreported.
        /// </summary>
        public void ProcessingFailed(int a, int b)
        {
            if (m_ProcessingFailedDelegate != null)
            {
                m_ProcessingFailedDelegate(a, b);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// The string argument is forwarded unchanged, with no check for null or empty.
        /// </summary>
        public void OnWarning(string a)
        {
            if (m_OnWarningDelegate != null)
            {
                m_OnWarningDelegate(a);
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// This mirrors the first helper's constructor, covering this class's cookie and its four
        /// delegates.
        /// </summary>
        internal _DDgnEFTEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProgressDelegate = null;
            m_ProcessingDoneDelegate = null;
            m_ProcessingFailedDelegate = null;
            m_OnWarningDelegate = null;
        }
    }
}
