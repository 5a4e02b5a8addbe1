/*
 * Tests the data layer through the entity API against the configured data source. Each test works
 * inside a started Heartbeat and disposes it at the end. ProgramQuery reuses the lab console
 * program's filter and its descending UserName order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welvafen.Data.Labs;
using Xunit;

namespace Welvafen.Tests
{
    public class DataTests
    {
        /// <summary>
        /// The query of Welvafen.Data.Labs.ConsoleApp's Program.
        /// </summary>
        static List<string> ProgramQuery()
        {
            return UserEntity.Sql().Where(x => (x.Flag == true & x.Birthday > new DateTime(1900, 1, 1)) | x.Actived == true)
                .Descending(x => x.UserName).Query().Select(x => x.TitleValue).ToList();
        }

        [Fact]
        public void LabStartSeedsTheUsersThatTheProgramListsOnce()
        {
            using (Heartbeat.Singleton)
            {
                new LabStart().DoPostDatabaseStart(Heartbeat.Singleton, EventArgs.Empty);
                // Filtering to two names ignores other rows, while Equal still requires both
                // names, once each, in descending order.
                Assert.Equal(new[] { "talnelix", "partner" }, ProgramQuery().Where(n => n == "talnelix" || n == "partner"));
            }
        }

        [Fact]
        public void QueryGroupsAndOrAsTheLambdaDoes()
        {
            using (Heartbeat.Singleton)
            {
                // Unflagged but Actived, so it matches only when the OR covers the whole AND, as
                // the lambda's parentheses group it.
                new UserEntity { UserName = "active unflagged", Birthday = new DateTime(1950, 1, 1), Actived = true }.Add();
                new UserEntity { UserName = "flagged before 1900", Birthday = new DateTime(1850, 1, 1), Flag = true }.Add();
                List<string> names = ProgramQuery();
                Assert.Contains("active unflagged", names);
                Assert.DoesNotContain("flagged before 1900", names);
            }
        }

        [Fact]
        public void GetOfAMissingKeyIsNullAndAddOfAnExistingKeyFails()
        {
            using (Heartbeat.Singleton)
            {
                Assert.Null(UserEntity.Get("nobody"));
                // This relies on a talnelix row already being stored, so the insert collides with
                // that key and comes back as a failed Result carrying the provider's message.
                var result = new UserEntity { UserName = "talnelix" }.Add();
                Assert.False(result.Success);
                Assert.False(string.IsNullOrEmpty(result.Message));
            }
        }
    }
}
