using Xunit;

// The engine loop and the game's singletons are static, as in one Unity player: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
