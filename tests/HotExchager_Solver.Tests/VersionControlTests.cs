/*
 * Checks that the Russian and English version labels are the version string with a prefix word,
 * and that ToString returns the bare version.
 */
using VersionControl;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class VersionControlTests
    {
        [Fact]
        public void VersionLabelsAreBuiltFromTheVersion()
        {
            Assert.Equal("версия " + HeatExchangerVersion.Version, HeatExchangerVersion.FullVersion_Ru);
            Assert.Equal("version " + HeatExchangerVersion.Version, HeatExchangerVersion.FullVersion_En);
            Assert.Equal(HeatExchangerVersion.Version, new HeatExchangerVersion().ToString());
        }
    }
}
