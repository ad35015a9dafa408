using Xunit;

// The screens share one settings file and Mono's Windows Forms: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
