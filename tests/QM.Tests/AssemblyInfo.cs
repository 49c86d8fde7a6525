// The module's state is static (its server, preferences and questionnaire list) and its windows live on
// one message loop, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
