// One collection for the whole assembly: the tests share one running game, so they run one at a
// time and always in the same order.
[assembly: Xunit.CollectionBehavior(Xunit.CollectionBehavior.CollectionPerAssembly, DisableTestParallelization = true)]
