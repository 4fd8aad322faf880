/*
 * Checks both providers against an EngineStandIn. Each event must reach its subscriber with its
 * arguments unchanged and in call order, and events without a subscriber must be dropped. A
 * removed handler or a disposed provider must get no further calls. Each test raises events
 * through the engine and compares the lines collected in m_log.
 */
using System;
using System.Collections.Generic;
using DNSTools;
using Xunit;

public class EventProviderTests
{
    private readonly EngineStandIn m_engine = new EngineStandIn();
    /// <summary>
    /// xUnit creates a new class instance for each test, so each test starts with its own engine
    /// and an empty log.
    /// </summary>
    private readonly List<string> m_log = new List<string>();

    /// <summary>
    /// Joins the arguments with spaces: (short)1 and "e" give "1 e", and a bool gives "True" or
    /// "False".
    /// </summary>
    private void Add(params object[] args) => m_log.Add(string.Join(" ", args));

    [Fact]
    public void AdaptationEventsReachSubscribersUnchanged()
    {
        var p = new _DDgnAdaptEvents_EventProvider(m_engine);
        Action<_DDgnAdaptEvents> raise = s =>
        {
            s.EFEnrollProgress(1, "e"); s.AcoProgress(2, "a"); s.VocBldrStarted(); s.VocBldrProgress(3, "v");
            s.VocBldrFinished(true); s.LmoStarted(); s.LmoProgress(4, "l"); s.LmoFinished(false); s.UpgradeProgress(5, "u");
        };
        m_engine.Raise(raise); // no subscriber yet: each event is dropped without a throw
        p.EFEnrollProgress += (a, b) => Add(a, b); p.AcoProgress += (a, b) => Add(a, b); p.VocBldrStarted += () => Add("VS");
        p.VocBldrProgress += (a, b) => Add(a, b); p.VocBldrFinished += a => Add(a); p.LmoStarted += () => Add("LS");
        p.LmoProgress += (a, b) => Add(a, b); p.LmoFinished += a => Add(a); p.UpgradeProgress += (a, b) => Add(a, b);
        // Only this second raise is logged, since the first one ran before any handler was added.
        m_engine.Raise(raise);
        Assert.Equal(new[] { "1 e", "2 a", "VS", "3 v", "True", "LS", "4 l", "False", "5 u" }, m_log);
    }

    [Fact]
    public void EftEventsReachSubscribersUnchanged()
    {
        var p = new _DDgnEFTEvents_EventProvider(m_engine);
        Action<_DDgnEFTEvents> raise = s => { s.Progress(6, "p"); s.ProcessingDone(); s.ProcessingFailed(7, 8); s.OnWarning("w"); };
        m_engine.Raise(raise);
        p.Progress += (a, b) => Add(a, b); p.ProcessingDone += () => Add("D");
        p.ProcessingFailed += (a, b) => Add(a, b); p.OnWarning += a => Add(a);
        m_engine.Raise(raise);
        Assert.Equal(new[] { "6 p", "D", "7 8", "w" }, m_log);
    }

    [Fact]
    public void RemovedHandlerAndReleasedConnectionAreCalledNoMore()
    {
        var first = new _DDgnAdaptEvents_EventProvider(m_engine);
        var second = new _DDgnAdaptEvents_EventProvider(m_engine);
        var eft = new _DDgnEFTEvents_EventProvider(m_engine);
        Action<short, string> removed = (a, b) => Add("removed");
        first.AcoProgress += removed; second.AcoProgress += (a, b) => Add("second", a); eft.OnWarning += a => Add(a);
        first.AcoProgress -= removed;
        // removed was taken off first before this raise, so only the second provider's handler
        // logs "second 9".
        m_engine.Raise<_DDgnAdaptEvents>(s => s.AcoProgress(9, "x"));
        first.AcoProgress += removed;
        first.Dispose(); // releases only its own connection, found by its cookie
        eft.Dispose();
        // first's sink holds removed again but is no longer advised, and eft is disposed too, so
        // this round adds just one more "second 9".
        m_engine.Raise<_DDgnAdaptEvents>(s => s.AcoProgress(9, "x"));
        m_engine.Raise<_DDgnEFTEvents>(s => s.OnWarning("w"));
        Assert.Equal(new[] { "second 9", "second 9" }, m_log);
    }
}
