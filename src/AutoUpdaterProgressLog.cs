/*
 * Tracks progress of a run as a step count plus the latest log text. Percentage, remaining time
 * and finish time are derived from the step counts and the creation time held in ProcessStart.
 */
using System;

namespace valreza.UpdateMigrationAndBackupTool {
    public class AutoUpdaterProgressLog {
        public string Scope { get; set; }
        public DateTime ProcessStart { get; private set; } = DateTime.Now;

        public int TotalSteps { get; set; }
        public int CurrentStep { get; set; }
        public string Log { get; set; } = string.Empty;

        public int GetCurrentProgress() {
            if(this.TotalSteps == 0) {
                return 0;
            }
            // Integer division truncates: step 3 of 7 gives 300 / 7 = 42 percent.
            return this.CurrentStep * 100 / this.TotalSteps;
        }

        public void SetProgress(int currentStep, string log) {
            this.CurrentStep = currentStep;
            this.Log = log;
        }

        public TimeSpan GetEstimatedRest() {
            try {
                var passedTimeSpan = DateTime.Now - this.ProcessStart;
                // With CurrentStep 0, the double division gives infinity or NaN instead of
                // throwing. TimeSpan.FromSeconds then throws, and the catch below returns
                // TimeSpan.MaxValue.
                var totalSecondsPerOneStep = passedTimeSpan.TotalSeconds / CurrentStep;
                var remainingSeconds = totalSecondsPerOneStep * (TotalSteps - CurrentStep);

                return TimeSpan.FromSeconds(remainingSeconds);
            } catch(Exception) {
                return TimeSpan.MaxValue;
            }
        }

        public DateTime GetEstimatedFinishDate() {
            try {
                var remainingTimespan = GetEstimatedRest();
                // Adding TimeSpan.MaxValue to the current time throws ArgumentOutOfRangeException,
                // which maps to DateTime.MaxValue.
                return DateTime.Now.Add(remainingTimespan);
            } catch(Exception) {
                return DateTime.MaxValue;
            }
        }
    }
}
