using System;
using System.Collections.Generic;
using System.IO;
using Editor.Domain;
using Editor.Domain.Config;
using Editor.Domain.Setting;
using Newtonsoft.Json.Linq;

namespace Editor.Application.Manager
{
    /// <summary>
    /// Saves and loads the settings: upload counts and validation in the editor's setting file
    /// (EditorConfig.EditorSettingFilePath), favourite accounts and remarks in the application's
    /// (EditorConfig.AppSettingFilePath). Each file is one JSON object with a member per setting.
    /// </summary>
    public class EditorSettingManager
    {
        private static readonly object mLockObj = new object();

        #region 编辑器设置
        public static void SaveUploadSetting(UploadSetting aSetting)
        {
            Save(EditorConfig.EditorSettingFilePath, "UploadSetting", aSetting);
        }

        public static UploadSetting LoadUploadSetting()
        {
            return Load<UploadSetting>(EditorConfig.EditorSettingFilePath, "UploadSetting");
        }

        public static void SaveEditorConfigSetting(EditorConfigSetting aSetting)
        {
            Save(EditorConfig.EditorSettingFilePath, "EditorConfigSetting", aSetting);
        }

        public static EditorConfigSetting LoadEditorConfigSetting()
        {
            return Load<EditorConfigSetting>(EditorConfig.EditorSettingFilePath, "EditorConfigSetting");
        }
        #endregion

        #region 应用设置
        public static void SaveIsCommonSetting(List<long> aAccountIds)
        {
            Save(EditorConfig.AppSettingFilePath, "IsCommonSetting", aAccountIds);
        }

        public static List<long> LoadIsCommonSetting()
        {
            return Load<List<long>>(EditorConfig.AppSettingFilePath, "IsCommonSetting");
        }

        public static void SaveRemarkSetting(List<RemarkSetting> aRemarks)
        {
            Save(EditorConfig.AppSettingFilePath, "RemarkSetting", aRemarks);
        }

        public static List<RemarkSetting> LoadRemarkSetting()
        {
            return Load<List<RemarkSetting>>(EditorConfig.AppSettingFilePath, "RemarkSetting");
        }
        #endregion

        /// <summary>
        /// Member aName of file aFile; a new T when the file or the member is missing or unreadable.
        /// </summary>
        private static T Load<T>(string aFile, string aName) where T : new()
        {
            try
            {
                lock (mLockObj)
                {
                    JToken token = File.Exists(aFile) ? JObject.Parse(File.ReadAllText(aFile))[aName] : null;
                    if (token != null)
                    {
                        return token.ToObject<T>();
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
            return new T();
        }

        /// <summary>
        /// Writes aValue as member aName of file aFile, keeping its other members.
        /// </summary>
        private static void Save(string aFile, string aName, object aValue)
        {
            try
            {
                lock (mLockObj)
                {
                    JObject root = File.Exists(aFile) ? JObject.Parse(File.ReadAllText(aFile)) : new JObject();
                    root[aName] = aValue == null ? null : JToken.FromObject(aValue);
                    Directory.CreateDirectory(Path.GetDirectoryName(aFile));
                    File.WriteAllText(aFile, root.ToString());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Print.Error(ex);
            }
        }
    }
}
