using Xunit;

// GDI+ (libgdiplus) and the E3 stand-in hold process-wide state: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]
