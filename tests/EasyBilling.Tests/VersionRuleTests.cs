/*
 * Checks that CommonFunc.IsVersionHigher compares dotted versions part by part and is strict.
 */
using Xunit;

namespace EasyBilling.Tests
{
    public class VersionRuleTests
    {
        [Fact]
        public void IsVersionHigherComparesEachPartAsANumber()
        {
            Assert.True(CommonFunc.IsVersionHigher("1.0.1", "1.0.10"));
            Assert.False(CommonFunc.IsVersionHigher("2.0.0", "1.9.9"));
            Assert.False(CommonFunc.IsVersionHigher("1.0.1", "1.0.1"));
            // A missing last part does not make the longer version count as higher.
            Assert.False(CommonFunc.IsVersionHigher("1.0", "1.0.1"));
        }
    }
}
