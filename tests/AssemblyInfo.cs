using Xunit;

// The runs play in real time and the online ones share one server: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
