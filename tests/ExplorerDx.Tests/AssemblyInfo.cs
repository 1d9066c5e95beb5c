using Xunit;

// The app, the Forms platform and the stand-in Java VM are process-wide, as on a phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
