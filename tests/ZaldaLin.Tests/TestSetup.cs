// The programs keep their state in statics (GlobalVar, ServerHttp, DbHelper): the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
