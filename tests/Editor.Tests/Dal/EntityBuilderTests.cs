using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.DalInterface.Basic;
using Editor.DalSQLite.EditorDB;
using Editor.Domain.CommEnum;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Xunit;

namespace Editor.Tests.Dal
{
    /// <summary>
    /// The account's own builders and the shared ones (DBasic) behind the other entities: the
    /// insert builder writes a row with its enums and dates, the select builder reads it back
    /// through the entity's SqlSet methods, and the update builder with the column binding changes
    /// one column.
    /// </summary>
    public class EntityBuilderTests
    {
        private static readonly DateTime Stamp = new DateTime(2024, 3, 5, 10, 20, 30);

        /// <summary>
        /// Insert, read back, update one column by uuid, read back.
        /// </summary>
        private static void RoundTrip<T>(ITable aDal, DbConnection aConn, DbCommand aInsert, T aRow, long aUuid, Func<T, object> aFields, string aColumn, Action<T> aEdit, Action<DbCommand, T> aBind) where T : new()
        {
            aInsert.ExecuteNonQuery();
            Assert.Equal(aFields(aRow), aFields(DalTestDb.SelectByUuid<T>(aDal, aConn, aUuid).Single()));
            aEdit(aRow);
            DbCommand lUpdate = aDal.GetUpdateCommand(aConn, aUuid, aColumn);
            aBind(lUpdate, aRow);
            Assert.Equal(1, lUpdate.ExecuteNonQuery());
            Assert.Equal(aFields(aRow), aFields(DalTestDb.SelectByUuid<T>(aDal, aConn, aUuid).Single()));
        }

        [Fact]
        public void Account_RoundTrip()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DAccount lDal = new DAccount();
            JW_Account lRow = new JW_Account { UUID = 7, ID = 70, Name = "acc", Budget = 120.5, BudgetType = EBudgetType.Daily, Tag = ETagType.Update, OnlineStatus = EOnlineStatus.Account_Effect, UserStat = EUserStat.Effect, UserLevel = 2, LastUpdateTime = Stamp };
            DbCommand lInsert = lDal.GetInsertCommand(lConn);
            lDal.SetParameter(lInsert, lRow);
            RoundTrip(lDal, lConn, lInsert, lRow, 7, r => new { r.ID, r.Name, r.Budget, r.BudgetType, r.Tag, r.OnlineStatus, r.UserStat, r.UserLevel, r.LastUpdateTime, r.Regions },
                CAccount.BudgetType, r => r.BudgetType = EBudgetType.Week, (c, r) => lDal.SetParameter(c, r, CAccount.BudgetType));
        }

        /// <summary>
        /// After an upload-add the account keeps the id the platform gave.
        /// </summary>
        [Fact]
        public void Account_UploadAddStoresTheNewId()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DAccount lDal = new DAccount();
            DbCommand lInsert = lDal.GetInsertCommand(lConn);
            lDal.SetParameter(lInsert, new JW_Account { UUID = 7, Name = "acc" });
            lInsert.ExecuteNonQuery();
            Assert.Equal(1, lDal.GetUploadAddCommand(lConn, 7, 555).ExecuteNonQuery());
            Assert.Equal(555, DalTestDb.SelectByUuid<JW_Account>(lDal, lConn, 7).Single().ID);
        }

        /// <summary>
        /// The default-tag update with a list of tag ids changes the accounts of every id listed.
        /// </summary>
        [Fact]
        public void Account_DefaultTagChangesTheAccountsOfEveryListedTag()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DAccount lDal = new DAccount();
            foreach (long lUuid in new long[] { 1, 2, 3 })
            {
                DbCommand lInsert = lDal.GetInsertCommand(lConn);
                lDal.SetParameter(lInsert, new JW_Account { UUID = lUuid, Name = "acc" });
                lInsert.ExecuteNonQuery();
                lDal.GetCustomCommand(lConn, "INSERT INTO JW_AccountTag (AdvertiserUUID, BUUID) VALUES (" + lUuid + ", " + lUuid * 10 + ")").ExecuteNonQuery();
            }
            Assert.Equal(2, lDal.GetDefaultTagCommand(lConn, new List<long> { 10, 30 }).ExecuteNonQuery());
        }

        [Fact]
        public void Plan_RoundTrip()
        {
            DbConnection lConn = DalTestDb.Open(EDBType.EditorDB);
            DPlan lDal = new DPlan();
            JW_Plan lRow = new JW_Plan { UUID = 8, Name = "plan", Budget = 50, Pause = EPause.pause, BidPrefer = EBidPrefer.Mobile, ShowProb = EShowProb.Alternate, Device = EDeviceType.PC, PriceRatio = 1.5, LastUpdateTime = Stamp };
            DbCommand lInsert = lDal.GetAddCommand(lConn);
            lDal.SetModelParameter(lInsert, lRow);
            RoundTrip(lDal, lConn, lInsert, lRow, 8, r => new { r.Name, r.Budget, r.Pause, r.BidPrefer, r.ShowProb, r.Device, r.PriceRatio, r.LastUpdateTime },
                CPlan.Pause, r => r.Pause = EPause.enable, (c, r) => lDal.SetParameter(c, r, CPlan.Pause));
        }
    }
}
