// The tests share one device stand-in (one process-wide state) and open forms: run them one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
