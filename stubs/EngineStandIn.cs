// Stand-in for the speech engine's COM object, which can't be had here (no COM, no engine).
// It keeps the sinks advised on each interface under their cookies and calls them on Raise.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

public sealed class EngineStandIn : IConnectionPointContainer
{
    private readonly Dictionary<Guid, Point> m_points = new Dictionary<Guid, Point>();

    public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
    {
        if (!m_points.TryGetValue(riid, out Point point))
        {
            m_points[riid] = point = new Point();
        }
        ppCP = point;
    }

    public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();

    /// <summary>Calls every sink advised for interface T, as the engine raises an event.</summary>
    public void Raise<T>(Action<T> call)
    {
        if (m_points.TryGetValue(typeof(T).GUID, out Point point))
        {
            foreach (object sink in point.m_sinks.Values)
            {
                call((T)sink);
            }
        }
    }

    private sealed class Point : IConnectionPoint
    {
        internal readonly Dictionary<int, object> m_sinks = new Dictionary<int, object>();
        private int m_lastCookie;

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_lastCookie;
            m_sinks[pdwCookie] = pUnkSink;
        }

        public void Unadvise(int dwCookie) => m_sinks.Remove(dwCookie);
        public void GetConnectionInterface(out Guid pIID) => throw new NotSupportedException();
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => throw new NotSupportedException();
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
