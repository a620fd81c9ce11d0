/*
 * Checks that the TraceSources registry gives one TraceSource per name, through either the indexer
 * or GetTraceSource, and that threads asking for a new name at once all get the instance the
 * registry keeps. Results are compared only after every thread is joined.
 */
using System.Diagnostics;
using System.Threading;
using Xunit;
namespace Tracing.Tests
{
    public class TraceSourcesTests
    {
        [Fact]
        public void GivesOneSourceForEachName()
        {
            TraceSource source = TraceSources.Instance.GetTraceSource("one");
            Assert.Equal("one", source.Name);
            Assert.Same(source, TraceSources.Instance["one"]);
            Assert.NotSame(source, TraceSources.Instance["two"]);
        }

        [Fact]
        public void GivesThreadsAskingAtOnceTheRegistrysSource()
        {
            TraceSource[,] got = new TraceSource[4, 20000];
            Barrier barrier = new Barrier(4);
            Thread[] threads = new Thread[4];
            for (int t = 0; t < 4; t++)
            {
                // Copies t so each thread writes its own row instead of reading the loop variable
                // after it has moved on.
                int row = t;
                threads[t] = new Thread(() =>
                {
                    for (int i = 0; i < 20000; i++)
                    {
                        string name = "race" + i;
                        // Releasing all four threads together makes them race on the first lookup
                        // of each fresh name.
                        barrier.SignalAndWait();
                        got[row, i] = TraceSources.Instance[name];
                    }
                });
                threads[t].Start();
            }
            foreach (Thread thread in threads)
            {
                thread.Join();
            }
            for (int i = 0; i < 20000; i++)
            {
                for (int t = 0; t < 4; t++)
                {
                    Assert.Same(TraceSources.Instance["race" + i], got[t, i]);
                }
            }
        }
    }
}
