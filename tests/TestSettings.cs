using Xunit;

// Windows Forms on Mono is not safe with forms on several threads at once: the tests that open windows run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
