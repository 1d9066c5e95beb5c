/*
 * Reads every static non-public string property of AppResources by reflection and fails if any
 * returns null or empty, then checks that one message formats correctly.
 */
using System.Linq;
using System.Reflection;
using ExplorerDx.Resources;
using Xunit;

namespace ExplorerDx.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void AppResources_HoldsEveryKeyTheCodeReads()
        {
            var missing = typeof(AppResources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType == typeof(string))
                .Where(p => string.IsNullOrEmpty((string)p.GetValue(null)))
                .Select(p => p.Name)
                .ToList();

            Assert.Empty(missing);
            // The message's format placeholder receives the number 3.
            Assert.Equal("Free mode allows up to 3 hosts.", string.Format(AppResources.HostListPageLimitMessage, 3));
        }
    }
}
