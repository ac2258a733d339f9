using Xunit;

// The forms share static state (Program.settingApp, clsBELDELIX.ProfileType, PlayForm), so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
