using System;
using System.IO;
using Xunit;

namespace Dalriza.Tests
{
    // Tables whose rows had no record class, or whose records read numbered fields the table
    // handler did not map: their records are made and read back from the data file.
    public class DataTableTests : IDisposable
    {
        readonly string path = Path.Combine(Path.GetTempPath(), "DataTableTests-" + Guid.NewGuid().ToString("N") + ".xml");

        public void Dispose()
        {
            File.Delete(path);
        }

        PlannerDatabase SaveAndReopen(PlannerDatabase db)
        {
            db.SaveAs(path);
            var reopened = new PlannerDatabase();
            reopened.Open(path);
            return reopened;
        }

        [Fact]
        public void AGoalsStepAndRewardKeepTheirFieldsAfterSaveAndReopen()
        {
            var db = new PlannerDatabase();
            db.New();
            var step = new GoalStep(db);
            step.Title = "Draft";
            step.Priority = 3;
            step.IsMilestone = true;
            step.IsExpanded = false;
            var reward = new RewardRecord(db);
            reward.Condition = "Done early";
            reward.Priority = 2;

            PlannerDatabase reopened = SaveAndReopen(db);
            var readStep = (GoalStep) reopened.TableOf(DataSetBase.RecordType.GoalStepsTable)[step.StepId];
            Assert.Equal("Draft", readStep.Title);
            Assert.Equal(3, readStep.Priority);
            Assert.True(readStep.IsMilestone);
            Assert.False(readStep.IsExpanded);
            var readReward = (RewardRecord) reopened.TableOf(DataSetBase.RecordType.GoalRewardsTable)[reward.RewardId];
            Assert.Equal("Done early", readReward.Condition);
            Assert.Equal(2, readReward.Priority);
        }
    }
}
