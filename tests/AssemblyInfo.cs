using Xunit;

// The engine stand-in, the Facade and the Lua state are static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
