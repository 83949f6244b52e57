/*
 * Checks AutoUpdaterProgressLog's percentage and time estimates partway through, at the last step,
 * and before any step.
 */
using System;
using System.Threading;
using Xunit;

namespace valreza.UpdateMigrationAndBackupTool.Tests {
    public class AutoUpdaterProgressLogTests {
        [Fact]
        public void Progress_GivesTruncatedPercentageAndTheRestOfTheSteps() {
            var progressLog = new AutoUpdaterProgressLog { TotalSteps = 3 };
            // The pause gives the first step measurable elapsed time to estimate the remaining two
            // from.
            Thread.Sleep(20);
            progressLog.SetProgress(1, "Dienste angehalten");

            // One of three steps is 33.3 percent, truncated to 33.
            Assert.Equal(33, progressLog.GetCurrentProgress());
            var rest = progressLog.GetEstimatedRest();
            Assert.InRange(rest, TimeSpan.FromMilliseconds(30), TimeSpan.FromSeconds(30));
            Assert.InRange(progressLog.GetEstimatedFinishDate(), DateTime.Now, DateTime.Now.AddSeconds(30));

            progressLog.SetProgress(3, "Dienste gestartet");
            Assert.Equal(100, progressLog.GetCurrentProgress());
            Assert.Equal(TimeSpan.Zero, progressLog.GetEstimatedRest());
        }

        [Fact]
        public void Progress_BeforeAnyStep_GivesZeroAndNoEstimate() {
            var progressLog = new AutoUpdaterProgressLog();

            Assert.Equal(0, progressLog.GetCurrentProgress());
            // With no step done there is nothing to estimate from, so the maximum values stand for
            // no estimate.
            Assert.Equal(TimeSpan.MaxValue, progressLog.GetEstimatedRest());
            Assert.Equal(DateTime.MaxValue, progressLog.GetEstimatedFinishDate());
        }
    }
}
