// The tests open forms and print dialogs on the UI of one process: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
