using daldaDex.Resources;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace daldaDex.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void PremiumFeatureTextComesFromTheEmbeddedStrings()
        {
            Assert.Equal(Strings.ResourceManager.GetString("kPremiumFeature"), Strings.kPremiumFeature);
            Assert.Equal("This is a Premium Feature", string.Format(Strings.kPremiumFeature, "Audio Sync"));
            Assert.NotNull(Properties.Resources.Splashscreen_CD);
        }
    }
}
