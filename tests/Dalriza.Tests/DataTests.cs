using System;
using System.IO;
using Xunit;

namespace Dalriza.Tests
{
    // The main program's data file: records through save and reopen, the upgrade of older files,
    // and criteria selects over a collection.
    public class DataTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "DataTests-" + Guid.NewGuid().ToString("N"));

        public DataTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static PlannerDatabase Open(string path)
        {
            var db = new PlannerDatabase();
            db.Open(path);
            return db;
        }

        static Category Find(PlannerDatabase db, Guid id)
        {
            foreach (Category category in db.MasterCategories.Select(null))
            {
                if (category.CategoryId == id)
                    return category;
            }
            return null;
        }

        [Fact]
        public void RecordAddedChangedAndDeletedIsSoAfterSaveAndReopen()
        {
            string path = Path.Combine(folder, "plan.xml");
            var db = new PlannerDatabase();
            db.New();
            var category = new Category(db);
            category.Name = "Errands";
            Guid id = category.CategoryId;
            db.SaveAs(path);

            var reopened = Open(path);
            Assert.Equal("Errands", Find(reopened, id).Name);
            Find(reopened, id).Name = "Chores";
            reopened.Save();

            var again = Open(path);
            Assert.Equal("Chores", Find(again, id).Name);
            Find(again, id).DeleteRecord(false, true);
            again.Save();

            Assert.Null(Find(Open(path), id));
        }

        [Fact]
        public void NewDataFileHoldsTheDefaultCategories()
        {
            var db = new PlannerDatabase();
            db.New();

            Assert.True(db.IsDefaultCategory(Find(db, PlannerDatabase.GeneralCategoryId)));
            Assert.True(Find(db, PlannerDatabase.WorkCategoryId).WorkRelated);
            Assert.False(db.IsModified);
        }

        [Fact]
        public void OpeningAFileOfAnOlderVersionRunsTheUpgrade()
        {
            // A version 10 file, from before the default categories, with a custom category.
            string path = Path.Combine(folder, "old.xml");
            var old = new PlannerDatabase();
            var custom = new Category(old);
            custom.Name = "Hobbies";
            old.Version = 10;
            old.SaveAs(path);

            var db = Open(path);

            Assert.Equal(10, db.DatabaseVersion);
            Assert.Null(Find(db, custom.CategoryId));
            Assert.False(Find(db, PlannerDatabase.GeneralCategoryId).WorkRelated);
        }
    }
}
