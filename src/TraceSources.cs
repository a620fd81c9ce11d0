/*
 * Hands out one TraceSource per name from a lazily created process-wide instance, so repeated
 * requests share a source.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
namespace Tracing
{
    public class TraceSources
    {
        readonly ConcurrentDictionary<string, TraceSource> dic;

        private TraceSources()
        {
            dic = new ConcurrentDictionary<string, TraceSource>();
        }

        public TraceSource GetTraceSource(string name)
        {
            TraceSource traceSource;
            if (dic.TryGetValue(name, out traceSource))
            {
                return traceSource;
            }

            traceSource = new TraceSource(name);
            // On a race, GetOrAdd returns whichever source was stored first, so the one built here
            // may be discarded.
            traceSource = dic.GetOrAdd(name, traceSource);
            return traceSource;
        }

        public TraceSource this[string name]
        {
            get { return GetTraceSource(name); }
        }

        private static class Nested
        {
            internal static readonly TraceSources instance;

            /// <summary>
            /// Runs on first use of Nested, deferring creation until Instance is read.
            /// </summary>
            static Nested()
            {
                instance = new TraceSources();
            }
        }

        public static TraceSources Instance
        {
            get { return Nested.instance; }
        }
    }
}
