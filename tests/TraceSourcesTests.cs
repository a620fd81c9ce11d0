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
    }
}
