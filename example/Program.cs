/*
 * Wires two event providers to an EngineStandIn, raises events through it and prints what each
 * subscribed handler receives, both before and after a handler is removed and a provider is
 * disposed.
 */
using System;
using DNSTools;

var engine = new EngineStandIn();
var adapt = new _DDgnAdaptEvents_EventProvider(engine);
var eft = new _DDgnEFTEvents_EventProvider(engine);
Action<short, string> aco = (a, b) => Console.WriteLine($"AcoProgress {a} {b}");
adapt.AcoProgress += aco;
adapt.VocBldrFinished += a => Console.WriteLine($"VocBldrFinished {a}");
eft.ProcessingFailed += (a, b) => Console.WriteLine($"ProcessingFailed {a} {b}");

engine.Raise<_DDgnAdaptEvents>(s => s.AcoProgress(40, "acoustics"));
engine.Raise<_DDgnAdaptEvents>(s => s.VocBldrFinished(true));
engine.Raise<_DDgnAdaptEvents>(s => s.LmoStarted()); // no subscriber: dropped
engine.Raise<_DDgnEFTEvents>(s => s.ProcessingFailed(3, 7));

// Removal only matches the same delegate instance, which is why aco is kept in a variable.
adapt.AcoProgress -= aco;
eft.Dispose();
Console.WriteLine("AcoProgress handler removed, EFT provider disposed");
// The adapt sink is still advised but now has no AcoProgress handler, so nothing is printed.
engine.Raise<_DDgnAdaptEvents>(s => s.AcoProgress(80, "acoustics"));
// The EFT sink was unadvised by Dispose, so this call reaches no handler.
engine.Raise<_DDgnEFTEvents>(s => s.ProcessingFailed(4, 2));
adapt.Dispose();
