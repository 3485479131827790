using Xunit;

// One Form1, one serial port and one exchange folder at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
