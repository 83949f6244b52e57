using Xunit;

// The tool keeps the installation being updated in static state (UpdateCheck.ValrezaRootDirectory,
// UPDATE_SERVER_PATH), so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
