/*
 * These tests check the AutoMapper profile that copies SqlModels rows into PgsqlModels rows. One
 * test validates every map in the profile, and the other traces how each kind of key is converted.
 */
using System;
using AutoMapper;
using HistoryDataMigration;
using Xunit;
using PgsqlModels = HistoryDataMigration.PgsqlModels;
using SqlModels = HistoryDataMigration.SqlModels;

namespace HistoryDataMigration.Tests
{
    public class MappingProfileTests
    {
        /// <summary>
        /// The configuration is built once for the class; AssertConfigurationIsValid fails if any
        /// destination member has no source.
        /// </summary>
        private static readonly MapperConfiguration Configuration =
            new MapperConfiguration(cfg => cfg.AddProfile<MappingProfile>());

        [Fact]
        public void EveryTablePairIsMappedCompletely()
        {
            Configuration.AssertConfigurationIsValid();
        }

        [Fact]
        public void KeysMapByTheirKind()
        {
            var mapper = Configuration.CreateMapper();
            var id = Guid.NewGuid();

            // Integer keys copy unchanged, Guid keys become upper-case strings, and a null Guid
            // stays null.
            var account = mapper.Map<PgsqlModels.TblUserAccount>(new SqlModels.TblUserAccount { UserId = 7, UserName = "op", RoleId = 2 });
            var chunk = mapper.Map<PgsqlModels.TblFdt2BinaryDatum>(new SqlModels.TblFdt2BinaryDatum { Id = id, PrimaryKey = id, Index = 3, Data = new byte[] { 1 } });
            var project = mapper.Map<PgsqlModels.TblFdt2ProjectTable>(new SqlModels.TblFdt2ProjectTable { Id = 4, ProjectName = "p", ProjectId = id });
            var noGuid = mapper.Map<PgsqlModels.TblFdt2ProjectTable>(new SqlModels.TblFdt2ProjectTable { Id = 5, ProjectName = "q", ProjectId = null });

            Assert.Equal((7, "op", 2), (account.UserId, account.UserName, account.RoleId));
            // The Guid's lower-case hex string arrives in upper case, and PrimaryKey receives the
            // same text as Id.
            Assert.Equal(id.ToString().ToUpperInvariant(), chunk.Id);
            Assert.Equal(chunk.Id, chunk.PrimaryKey);
            Assert.Equal(3, chunk.Index);
            Assert.Equal((4, id.ToString().ToUpperInvariant()), (project.Id, project.ProjectId));
            Assert.Null(noGuid.ProjectId);
        }
    }
}
