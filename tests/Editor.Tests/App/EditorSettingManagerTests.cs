using System.Collections.Generic;
using System.IO;
using Editor.Application.Manager;
using Editor.Domain.CommEnum;
using Editor.Domain.Config;
using Editor.Domain.Setting;
using Editor.Tests.Dal;
using Xunit;

namespace Editor.Tests.App
{
    /// <summary>
    /// EditorSetting's save and MainManager.ToLoadConfig's load: the settings land in the files
    /// EditorConfig names and a later load (the next start) reads them back.
    /// </summary>
    public class EditorSettingManagerTests
    {
        [Fact]
        public void Settings_SavedToTheNamedFilesAreReadBack()
        {
            // The run's data folder (DalTestDb) is set first, so that the files keep their names.
            DalTestDb.NewKey(EDBType.EditorDB);
            EditorSettingManager.SaveUploadSetting(new UploadSetting { PlanAddCount = 7, IdeaDeleteCount = 9 });
            EditorSettingManager.SaveEditorConfigSetting(new EditorConfigSetting { IgnoreValidate = 1 });
            EditorSettingManager.SaveRemarkSetting(new List<RemarkSetting> { new RemarkSetting { AccountID = 5, Remark = "note" } });

            Assert.Contains("\"PlanAddCount\": 7", File.ReadAllText(EditorConfig.EditorSettingFilePath));
            Assert.Contains("\"note\"", File.ReadAllText(EditorConfig.AppSettingFilePath));
            UploadSetting lUpload = EditorSettingManager.LoadUploadSetting();
            Assert.Equal(new[] { 7, 9 }, new[] { lUpload.PlanAddCount, lUpload.IdeaDeleteCount });
            Assert.Equal(1, EditorSettingManager.LoadEditorConfigSetting().IgnoreValidate);
            Assert.Equal("note", EditorSettingManager.LoadRemarkSetting()[0].Remark);
        }
    }
}
