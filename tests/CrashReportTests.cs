/*
 * Checks that the crash-report log keeps only the last hundred of 105 actions, in the order they
 * were added.
 */
using DupliDelete;
using Xunit;

namespace Duplicates.Tests
{
    public class CrashReportTests
    {
        [Fact]
        public void ReturnLogListsTheLastHundredActionsOldestFirst()
        {
            GlobalBuffers.ActionLog.Clear();
            for (int i = 0; i < 105; i++)
                GlobalBuffers.ActionLog.Add(new ActionLog(i, "action " + i, "data " + i));

            // The split gives 101 parts: the one before the first newline, then actions 5 to 104,
            // with actions 0 to 4 dropped.
            string[] lines = ExtendedDebugData.ReturnLog().Split('\n');

            Assert.Equal(101, lines.Length);
            Assert.Equal("5, action 5, data 5", lines[1]);
            Assert.Equal("104, action 104, data 104", lines[100]);
        }
    }
}
