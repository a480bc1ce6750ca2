using Xunit;

// The screens share static navigation and configuration state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
