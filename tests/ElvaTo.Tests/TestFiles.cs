using System;
using System.IO;
using Xunit;

// QSPRTreeSchema keeps the stylesheet of the last loaded tree in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElvaToTests
{
    static class TestFiles
    {
        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static string Temp(string extension)
        {
            return Path.Combine(Path.GetTempPath(), "elvato-" + Guid.NewGuid().ToString("N") + extension);
        }
    }
}
