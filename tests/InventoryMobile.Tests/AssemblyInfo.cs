// The program keeps process-wide state (the current activity, Forms' Application, the API
// singletons, the Preferences folder), so test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
