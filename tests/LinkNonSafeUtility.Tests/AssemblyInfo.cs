using Xunit;

// LinkComponents, SRAMAccess and RAMAccess are process-wide singletons.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
