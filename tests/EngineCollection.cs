using Xunit;

// The engine stand-in keeps static state: tests that run frames go one at a time.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}
