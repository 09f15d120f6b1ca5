using Xunit;
using static Mow.MappingServices.Tests.ServiceFixture;

namespace Mow.MappingServices.Tests
{
    [Collection("Service")]
    public class ServiceTests
    {
        [Fact]
        public void TestSchedulerAnswersOverHttp()
        {
            Assert.Equal("Sucess", Call("TestScheduler"));
        }
    }
}
