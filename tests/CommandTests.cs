/*
 * Checks, against the in-memory site, three things: creating a list or library a second time keeps
 * the first one, a creator's List refers to the library it made, and the column helpers set title,
 * required flag and date-only format without replacing a column that exists. Each test builds its
 * own SPWeb, so no state passes between tests.
 */
using CommandPattern.Helpers;
using CommandPattern.ListCreators;
using Microsoft.SharePoint;
using Xunit;

namespace CommandPattern.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// Exposes the creator's List through Current so the test can compare it with the list
        /// found on the site.
        /// </summary>
        private class Probe : DocumentLibraryCreator
        {
            public Probe(SPWeb web) : base(web, "Docs", "Team files")
            {
            }

            public SPList Current => List;
        }

        [Fact]
        public void DocumentLibraryCreatorRunsTwiceAndListFindsTheLibrary()
        {
            var web = new SPWeb();
            var creator = new Probe(web);
            // Before Execute the creator holds no list.
            Assert.Null(creator.Current);

            creator.Execute();
            // The stub's Add throws on a title that exists, so this second call passing means the
            // creator handles a library that is already there.
            creator.Execute();

            var library = web.Lists.TryGetList("Docs");
            Assert.Equal(SPListTemplateType.DocumentLibrary, library.BaseTemplate);
            Assert.Equal("Team files", library.Description);
            Assert.Same(library, creator.Current);
        }

        [Fact]
        public void CreateListUsesTemplateAndLeavesExistingList()
        {
            var web = new SPWeb();
            ListCreationHelper.CreateList(web, "Tasks", "To do", SPListTemplateType.GenericList);
            // Same title with another description and template; the assertions below expect the
            // first list's values kept.
            ListCreationHelper.CreateList(web, "Tasks", "Other", SPListTemplateType.DocumentLibrary);

            var list = web.Lists.TryGetList("Tasks");
            Assert.Equal(SPListTemplateType.GenericList, list.BaseTemplate);
            Assert.Equal("To do", list.Description);
        }

        [Fact]
        public void ColumnsGetTitleRequiredAndFormat()
        {
            var web = new SPWeb();
            ListCreationHelper.CreateList(web, "Tasks", "To do", SPListTemplateType.GenericList);
            var list = web.Lists.TryGetList("Tasks");

            ColumnCreationHelper.CreateTextField(list, "Owner", "Task owner", true);
            // This call passes a new title and Required false; the assertions expect "Task owner"
            // and true, the first call's values.
            ColumnCreationHelper.CreateTextField(list, "Owner", "Changed", false);
            var text = list.Fields["Owner"];
            Assert.Equal("Task owner", text.Title);
            Assert.True(text.Required);

            ColumnCreationHelper.CreateDateTimeField(list, "Due", "Due date", true);
            var date = (SPFieldDateTime)list.Fields["Due"];
            Assert.Equal("Due date", date.Title);
            Assert.True(date.Required);
            // The helper got no format argument, yet the column must show the date only.
            Assert.Equal(SPDateTimeFieldFormatType.DateOnly, date.DisplayFormat);
        }
    }
}
