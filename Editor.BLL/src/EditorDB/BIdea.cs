using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Editor.BLL.Factory;
using Editor.DalInterface.EditorDB;
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.EditorDB;
using Editor.Domain.EditorDB.TableColumn;
using Editor.Domain.Error;
using Editor.Domain.SQL.Enum;
using Editor.Domain.SQL.Model;
using Pro.Common;

namespace Editor.BLL.EditorDB
{
    /// <summary>
    /// 创意业务: reading an idea, the defaults and backups of an idea being added, and the edits the
    /// idea panel sends through EditCommand.
    /// </summary>
    public static class BIdea
    {
        #region 唯一区域
        private static IIdea Dal
        {
            get { return DalFactory.EditorDB.Idea; }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按UUID获取创意; null when there is none.
        /// </summary>
        public static MIdea GetByIndex(DBKey aKey, long aUuid)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            return Dal.GetList<MIdea>(Dal.GetSelectCommand(lConn, new List<SqlWhere> { Dal.GetWhereEqual(ESqlConnectionSign.And, CIdea.UUID, aUuid) }, null, null)).FirstOrDefault();
        }

        /// <summary>
        /// 按单元获取创意: the ideas of the groups aGroupUuids.
        /// </summary>
        public static List<MIdea> GetListByGroup(DBKey aKey, List<long> aGroupUuids)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            return Dal.GetList<MIdea>(Dal.GetSelectCommand(lConn, new List<SqlWhere> { Dal.GetWhereContain(ESqlConnectionSign.And, CIdea.GroupUUID, aGroupUuids) }, null, null));
        }
        #endregion

        #region 新增
        /// <summary>
        /// 新增创意的默认值: the next UUID of the account's ideas, the Add tag, no local error and the
        /// current time.
        /// </summary>
        public static void SetAddDefault(DBKey aKey, MIdea aModel)
        {
            aModel.UUID = Dal.GetMax(DalFactory.DBManager.DBConn.GetConn(aKey), CIdea.UUID) + 1;
            aModel.Tag = ETagType.Add;
            aModel.LocalStatus = "";
            aModel.LastUpdateTime = MyTools.CurrentDateTime();
        }

        /// <summary>
        /// 新增创意的检查: the idea table has no repeat or conflict rule (its data access builds
        /// none), so every idea passes: the list is empty.
        /// </summary>
        public static List<ValidResult> ToValid(DBKey aKey, MIdea aModel, List<MIdea> aAddList, bool aIgnoreRepeat)
        {
            return new List<ValidResult>();
        }

        /// <summary>
        /// Repeat of an idea being added: none counted yet.
        /// </summary>
        public static void UpdateRepeat(MIdea aModel)
        {
            aModel.Repeat = 0;
        }

        /// <summary>
        /// 新增创意: a copy of aModel under each group of aGroupUuids that exists (with its plan's and
        /// its own uuid and id), each under the next uuid; the new uuids. A cancel stops before the
        /// next group.
        /// </summary>
        public static List<long> Add(TaskCommand aTask, DBKey aKey, List<long> aGroupUuids, MIdea aModel)
        {
            DbConnection lConn = DalFactory.DBManager.DBConn.GetConn(aKey);
            List<MGroup> lGroups = BGroup.GetListUnion(aKey, aGroupUuids);
            List<long> lUuids = new List<long>();
            foreach (MGroup lGroup in lGroups)
            {
                if (aTask.IsCancel)
                {
                    break;
                }
                MIdea lIdea = new MIdea();
                lIdea.Copy(aModel);
                lIdea.UUID = Dal.GetMax(lConn, CIdea.UUID) + 1;
                lIdea.PlanUUID = lGroup.PlanUUID;
                lIdea.PlanID = lGroup.PlanID;
                lIdea.GroupUUID = lGroup.UUID;
                lIdea.GroupID = lGroup.ID;
                DbCommand lCmd = Dal.GetInsertCommand(lConn);
                Dal.SetModelParameter(lCmd, lIdea);
                lCmd.ExecuteNonQuery();
                lUuids.Add(lIdea.UUID);
                aTask.ReportProgress(lUuids.Count, lGroups.Count);
            }
            return lUuids;
        }

        /// <summary>
        /// 备份: every column that has a Bak column copies its value into it.
        /// </summary>
        public static void UpdateBak(MIdea aModel)
        {
            aModel.TagBak = aModel.Tag;
            aModel.TitleBak = aModel.Title;
            aModel.Desc1Bak = aModel.Desc1;
            aModel.Desc2Bak = aModel.Desc2;
            aModel.MobileVisitUrlBak = aModel.MobileVisitUrl;
            aModel.VisitUrlBak = aModel.VisitUrl;
            aModel.MobileShowUrlBak = aModel.MobileShowUrl;
            aModel.ShowUrlBak = aModel.ShowUrl;
            aModel.PauseBak = aModel.Pause;
            aModel.RepeatBak = aModel.Repeat;
            aModel.TabsBak = aModel.Tabs;
            aModel.DeviceBak = aModel.Device;
        }
        #endregion

        #region 编辑
        /// <summary>
        /// 修改选中创意的列 (see BEdit.Edit)
        /// </summary>
        private static bool Edit(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, Action<MIdea> aSet, params string[] aColumns)
        {
            return BEdit.Edit<MIdea>(aTask, aKey, Dal, CIdea.UUID, aSelectedUuid, i => { aSet(i); i.Tag = BEdit.Changed(i.Tag); }, Dal.SetModelParameter, aColumns);
        }

        public static bool EditTitle(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aTitle)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.Title = aTitle, CIdea.Title);
        }

        public static bool EditDesc1(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aDesc1)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.Desc1 = aDesc1, CIdea.Desc1);
        }

        public static bool EditDesc2(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aDesc2)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.Desc2 = aDesc2, CIdea.Desc2);
        }

        public static bool EditVisitUrl(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aVisitUrl)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.VisitUrl = aVisitUrl, CIdea.VisitUrl);
        }

        public static bool EditMobileVisitUrl(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aMobileVisitUrl)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.MobileVisitUrl = aMobileVisitUrl, CIdea.MobileVisitUrl);
        }

        public static bool EditShowUrl(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aShowUrl)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.ShowUrl = aShowUrl, CIdea.ShowUrl);
        }

        public static bool EditMobileShowUrl(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, string aMobileShowUrl)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.MobileShowUrl = aMobileShowUrl, CIdea.MobileShowUrl);
        }

        public static bool EditPause(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EPause aPause)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.Pause = aPause, CIdea.Pause);
        }

        /// <summary>
        /// 设备偏好 (the idea's Device column)
        /// </summary>
        public static bool EditDevicePrefer(TaskCommand aTask, DBKey aKey, List<long> aSelectedUuid, EDevicePreference aDevicePrefer)
        {
            return Edit(aTask, aKey, aSelectedUuid, i => i.Device = aDevicePrefer, CIdea.Device);
        }
        #endregion
    }
}
