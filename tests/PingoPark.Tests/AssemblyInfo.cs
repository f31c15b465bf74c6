// The engine stand-in keeps global state (objects, scenes, statics), so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
