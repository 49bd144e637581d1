/*
 * Holds process-wide static settings: timer intervals, batch and queue limits, validation
 * switches, product and account identity, and per-user folder paths. Apart from the two readonly
 * template paths, every field is public, static and writable, so any code can change them at
 * runtime. The path properties are rebuilt on each read from SysBaseFilePath, DBKey.UserIndex and
 * ProductPathIndex, so they follow later changes to those values. Most follow
 * BaseFile\UserIndex\ProductPathIndex\folder, with the user segment dropped when UserIndex is null
 * or empty. The two Config paths omit the product segment.
 */
using Editor.Domain.CommEnum;
using Editor.Domain.Common;
using Editor.Domain.Setting;
using Privonex.MainSDK;
using Privonex.MainSDK.Enums;
using Privonex.MainSDK.Models;
using System;
using System.IO;

namespace Editor.Domain.Config
{
    /// <summary>
    /// 2.0编辑器系统变量配置，存放公共参数
    /// </summary>
    public class EditorConfig
    {
        #region basic

        #region......定时与异步与请求数量处理间隔

        /// <summary>
        /// 编辑器与界面交互的数据锁阻塞时间（当编辑器正忙时，所有读取编辑器数据是通过锁机制，此值就是锁的超时时间）
        /// </summary>
        public static int DBLockTimeout = 10000;

        /// <summary>
        /// 进度条在任务启动后多少毫秒内任务没有完成是什么才显示--避免闪烁
        /// </summary>
        public static int ProgressBarShowDelay = 100;

        /// <summary>
        /// 进度条进度汇报定时器的时间间隔--影响更新界面的频率--建议该值大于等于100
        /// </summary>
        public static int ProgressBarReportDelay = 100;

        /// <summary>
        /// 日志功能延时查询时间
        /// </summary>
        public static int LIFODelay = 100;

        /// <summary>
        /// 文本搜索延时的时间
        /// </summary>
        public static int TextSearchDelay = 200;

        /// <summary>
        /// 文本预览搜索延时的时间
        /// </summary>
        public static int TextPreviewDelay = 20;

        /// <summary>
        /// 鼠标忙标识定时器间隔
        /// </summary>
        public static int BusySignDelay = 50;

        /// <summary>
        /// 每次从数据库中取多少条记录
        /// </summary>
        public static int DataGridPerReadCount = 50;

        /// <summary>
        /// DataGrid最大读取延时(每次读取行数)
        /// </summary>
        public static int DataGridMaxReadCount = 5000;

        /// <summary>
        /// 选择方式 0表示表示按单诶比哪么和按照Ctrl键进入多选 1表示直接多选模式
        /// </summary>
        public static int TreeSelectModel = 1;

        /// <summary>
        /// 任务数量
        /// </summary>
        public static int TaskCount = 20000;

        /// <summary>
        /// 系统最大返回数据条数
        /// </summary>
        public static int PerRefreshCount = 50000;

        /// <summary>
        /// 是否忽略参数检查 0忽略参数检查(开发者模式） 1 不忽略参数检查(使用者模式)
        /// </summary>
        public static int IgnoreValidate = 0;

        /// <summary>
        /// 是否忽略级联错误 0忽略(开发者模式）1 不忽略(使用者模式)
        /// </summary>
        public static int IgnoreTagCheck = 0;

        /// <summary>
        /// 是否忽略重复编辑目标检查 0忽略(开发者模式）1 不忽略(使用者模式)
        /// </summary>
        public static int IgnoreRepeatCheck = 0;

        /// <summary>
        /// 是否忽略更新业务状态
        /// </summary>
        public static int IgnoreTreeStatusUpdate = 0;


        #region... 排序规则配置属性

        /// <summary>
        /// 排序使用本地化的文化信息（默认为0）
        /// 0平台原始编码排序、 1BN信息类型(物理型目标类型) 2CN(树型业务类型)  3PN物理型投放类型  4WN计划型投放类型 5XN 超链类型
        /// </summary>
        public static int DefaultSortType = 0;

        #endregion

        #endregion

        #region......后台任务

        /// <summary>
        /// 后台任务最大显示数量
        /// </summary>
        public static int BackTaskMaxShow = 3;

        /// <summary>
        /// 后台任务最大保留时长
        /// </summary>
        public static int BackTaskMaxLive = 10;

        /// <summary>
        /// 后台任务宽度
        /// </summary>
        public static int BackTaskWidth = 200;
        #endregion

        #region......动画

        /// <summary>
        /// 报表动画速度
        /// </summary>
        public static int ReportAnimationsSpeed = 100;

        /// <summary>
        /// 报表缩放速度（0.1为单位）
        /// </summary>
        public static double ReportZoomingSpeed = 0.2;
        #endregion

        /// <summary>
        /// 批量编辑栅格中放置的最大行数
        /// </summary>
        public static int BatchGridRowCount = 200000;

        /// <summary>
        /// 队列中放置的任务最大数量
        /// </summary>
        public static int QueueMaxCount = 20000;

        #endregion

        #region 账户配置

        /// <summary>
        /// Holds the enum member name as text, "Typej". It is the product folder segment in the
        /// download, image, report and database paths, so changing it moves all of those folders.
        /// </summary>
        public static string ProductPathIndex = Privonex.MainSDK.Enums.EProductPathType.Typej.ToString();
        public static ELogonWayType LogonWayType = ELogonWayType.Normal;
        public static EProductUserType ProductUserType = EProductUserType.None;
        public static EProduct ProductType = EProduct.DSASService;
        public static EProduct EditType = EProduct.Editor;
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        public static ResPermissions ProductPermission;
        #endregion

        #region......路径

        /// <summary>
        /// Is not readonly, and is the root of every per-user path below. Path.Combine with a
        /// single argument returns it unchanged. Example: a base directory of C:\App\ gives
        /// C:\App\BaseFile.
        /// </summary>
        public static string SysBaseFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(@"BaseFile"));
        /// <summary>
        /// These two are readonly and fixed when the type initializes. They sit under the
        /// application's Setting folder and do not depend on the user or product.
        /// </summary>
        public static readonly string EditorDBTemplatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Setting", "EditorDB.pmod"));
        public static readonly string EditorReportTemplatePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine("Setting", "Report.json"));
        #endregion

        #region......文件保存目录

        /// <summary>
        /// 获取下载目录
        /// </summary>
        /// <returns></returns>
        public static string DownloadFilePath
        {
            get
            {
                // Path.Combine with an empty second part returns the base unchanged. The user
                // segment is added only when UserIndex is non-empty.
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                str = Path.Combine(str, ProductPathIndex); str = Path.Combine(str, @"Download");
                return str;
            }
        }

        /// <summary>
        /// 获取模板图片存放的目录
        /// </summary>
        /// <returns></returns>
        public static string TemplateImagePath
        {
            // Follows the same pattern as DownloadFilePath, ending in the Images folder.
            get
            {
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                str = Path.Combine(str, ProductPathIndex); str = Path.Combine(str, @"Images");
                return str;
            }
        }

        /// <summary>
        /// 获取报告下载目录
        /// </summary>
        /// <returns></returns>
        public static string DownloadReportPath
        {
            // Follows the same pattern, ending in the Report folder.
            get
            {
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                str = Path.Combine(str, ProductPathIndex); str = Path.Combine(str, @"Report");
                return str;
            }
        }

        /// <summary>
        /// 获取当前编辑器所使用的参数文件
        /// </summary>
        /// <returns></returns>
        public static string EditorSettingFilePath
        {
            get
            {
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                str = Path.Combine(str, @"Config\设置");
                return str;
            }
        }

        /// <summary>
        /// 获取当前编辑器所使用的参数文件
        /// </summary>
        /// <returns></returns>
        public static string AppSettingFilePath
        {
            get
            {
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                // Sits beside EditorSettingFilePath under the same per-user Config folder, also
                // without a product segment.
                str = Path.Combine(str, @"Config\应用设置");
                return str;
            }
        }

        /// <summary>
        /// 获取当前编辑器的项目存放目录
        /// </summary>
        /// <returns></returns>
        public static string EditorDBDataPath
        {
            get
            {
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                str = Path.Combine(str, ProductPathIndex); str = Path.Combine(str, EDBType.EditorDB.ToString() + @"Config\");
                return str;
            }
        }

        /// <summary>
        /// 获取当前编辑器的项目存放目录
        /// </summary>
        /// <returns></returns>
        public static string EditorReportDataPath
        {
            get
            {
                string str = Path.Combine(SysBaseFilePath, ""); if (!string.IsNullOrEmpty(DBKey.UserIndex))
                {
                    str = Path.Combine(str, DBKey.UserIndex);
                }
                // Built like EditorDBDataPath, giving an EditorReportConfig\ folder with a
                // trailing separator.
                str = Path.Combine(str, ProductPathIndex); str = Path.Combine(str, EDBType.EditorReport.ToString() + @"Config\");
                return str;
            }
        }

        /// <summary>
        /// 获取默认模版路径
        /// </summary>
        /// <returns></returns>
        public static string EditorImportTemplate
        {
            get
            {
                // Is per application rather than per user. It is rebuilt on each read but always
                // yields the same file under the Setting folder.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Setting\通用批量添加模板.xlsx");
            }
        }
        #endregion

        #region......账户报表配置
        /// <summary>
        /// These three are plain writable defaults. Nothing in this class bounds them or ties them
        /// to the row limits above.
        /// </summary>
        public static int AccountReport_QuerywordCount = 10;
        public static int AccountReport_KeywordCount = 50;
        public static int AccountReport_RegionCount = 5;
        #endregion
    }

}
