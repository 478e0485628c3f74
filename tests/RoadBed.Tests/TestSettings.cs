using Xunit;

// Windows Forms under Mono runs on one thread at a time: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
