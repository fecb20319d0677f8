using Xunit;

// The tests run one at a time: Windows Forms on Mono and libgdiplus text layout are not safe on several threads at once,
// and the workspace keeps its state in Globel and Terminal.ini, shared by the test classes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
