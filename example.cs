/*
 * Writes each command-line argument as an informational trace to the console through the shared
 * "Example" source.
 */
#:project src/Tracing.csproj
using System.Diagnostics;
using Tracing;

TraceSource source = TraceSources.Instance["Example"];
source.Switch.Level = SourceLevels.All;
source.Listeners.Add(new ConsoleTraceListener());
foreach (string argument in args)
{
    TraceSources.Instance.GetTraceSource("Example").TraceInformation(argument);
}
