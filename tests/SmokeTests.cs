using Importer;
using Xunit;

namespace Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Loads()
        {
            var loader = new LoadIMGTFiles(TestArchive.Sample(), true, "TRB");
            Assert.Equal(1, loader.counterSummaryNoResult);
        }
    }
}
