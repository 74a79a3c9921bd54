/*
 * Runs against the shared "GP database" fixture, whose constructor has already run the install
 * scripts. It checks the installed company and system objects, the settings cache reloaded from
 * GSHASH, and a nullable char read.
 */
using System.Data.SqlClient;
using Syvetix.PayrollInspector;
using Xunit;

namespace Trackers.Tests
{
	[Collection("GP database")]
	public class InstallScriptTests
	{
		private readonly GpDatabase db;

		public InstallScriptTests(GpDatabase db)
		{
			this.db = db;
		}

		[Fact]
		public void TheCompanyIsUpToDateAndTheChecksumObjectsWork()
		{
			using (var con = new SqlConnection(db.ConnectionString))
			{
				con.Open();
				Assert.True(SqlScriptManager.IsCompanySqlUpToDate(con));
				// The system script's table is looked up on DYNAMICS, not on the company database.
				Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM DYNAMICS.INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'GS_AcaAggGroups'"));

				// Writes and then clears the same key, so the table holds no row for it
				// afterwards.
				GenericData.UpdateGSDPIChecksum(con, "InstallCheck", "BARR0001", "", 42, Utils.ReasonsToUpdateChecksums.SucceededVerification);
				Assert.Equal(1, db.Scalar("SELECT COUNT(*) FROM GSDPIChecksums WHERE ChecksumKey = 'InstallCheck'"));
				GenericData.ClearGSDPIChecksums(con, "InstallCheck");
				Assert.Equal(0, db.Scalar("SELECT COUNT(*) FROM GSDPIChecksums WHERE ChecksumKey = 'InstallCheck'"));
			}
		}

		[Fact]
		public void SettingsAreCachedFromGSHASHWhenTheStoreGoesBackToCaching()
		{
			// Switching to per-read mode and back to Cached makes the store cache GSHASH afresh.
			LocalDBSettingsStore.InitForConnection(db.ConnectionString, LocalDBSettingsStore.CacheMode.RetrieveCurrentSettingsFromDBEachTimeSoReflectsMultiUserActivity);
			LocalDBSettingsStore.InitForConnection(db.ConnectionString, LocalDBSettingsStore.CacheMode.Cached);

			Assert.NotNull(LocalDBSettingsStore.MySettings["CurrentDPISQLInitVersion"]);
			Assert.Equal(db.Scalar("SELECT [VALUE] FROM GSHASH WHERE [KEY] = 'CurrentDPISQLInitVersion'"), LocalDBSettingsStore.MySettings["CurrentDPISQLInitVersion"]);
		}

		[Fact]
		public void ANullableCharColumnReadsAsItsCharacterAndNullAsNull()
		{
			using (var con = new SqlConnection(db.ConnectionString))
			{
				con.Open();
				using (Syvetix.SqlUtils2.GSSqlDataReader2 reader = new SqlCommand("SELECT CAST('K' AS char(1)) AS Initial, CAST(NULL AS char(1)) AS NoInitial", con).ExecuteReader())
				{
					Assert.True(reader.Read());
					Assert.Equal('K', reader.GetCharNullable("Initial"));
					// The second column, found by ordinal, is NULL and reads as null.
					Assert.Null(reader.GetCharNullable(1));
				}
			}
		}
	}
}
