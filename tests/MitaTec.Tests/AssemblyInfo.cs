using Xunit;

// The game keeps its state in statics (the engine's objects, HomePath, the two sides' queues), as the
// program does: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
