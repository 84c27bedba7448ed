using Xunit;

namespace ZalroTor.Tests
{
    public class BuildTests
    {
        // Placeholder until the first job's test lands: the module assembly loads under Mono.
        [Fact]
        public void ModuleAssemblyLoads()
        {
            Assert.Equal("ZalroTor.Module", typeof(ZalroTor.Module.BusinessObjects.eTransactionType).Assembly.GetName().Name);
        }
    }
}
