using Xunit;

// The contents are singletons over shared converter lists: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
