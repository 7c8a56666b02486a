using Xunit;

// The scripts share static Instances and standard output, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
