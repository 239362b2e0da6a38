using Xunit;

// The app keeps one static container and one SDK session; test classes share them, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
