/*
 * Builds the fixed grid settings for five record kinds as nested classes, each with the same set
 * of static fields: a default sort, the ordered columns a grid shows, an index column, a list of
 * union key names and a list of report column names. Each SqlColumn or SqlSort pairs a literal
 * column name with the TableName read from the matching EditorDB table type, so each nested class
 * refers only to its own table. No methods run here. The values are built by static
 * initialization, once per nested class and no later than the first access to one of its fields.
 * Every reader then shares the same list and column instances.
 */
using System;
using System.Collections.Generic;
using Editor.Domain.SQL.Model;

namespace Editor.Domain.Config
{
    /// <summary>
    /// The outer class has no members of its own and only groups the five nested classes, so
    /// callers reach a setting as, for example, DataGridConfig.Plan.DefaultSort. Every field below
    /// is public static and not readonly. Any code can reassign a field or add or remove list
    /// items, and that change is seen by every other reader in the process for the rest of its
    /// life. The column names are plain string literals, so the compiler does not check them
    /// against the tables. A misspelled name only shows up at run time, in whatever code turns
    /// these settings into queries or grid columns.
    /// </summary>
    public class DataGridConfig
    {
        /// <summary>
        /// 帐户
        /// </summary>
        public class Account
        {
            /// <summary>
            /// 默认排序
            /// </summary>
            public static List<SqlSort> DefaultSort = null;

            /// <summary>
            /// 表格呈现的列
            /// </summary>
            public static List<SqlColumn> GridShowColumns = new List<SqlColumn>()
            {
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     // Account's list holds 29 columns and is the only one that does not start
                     // with its id. AccountId sits ninth, after the JiHuaAn columns, ParentIdea
                     // and UpdateState, and it is also the column named by IndexColumn. Account's
                     // DefaultSort is null rather than an empty list, so code that enumerates it
                     // without a null check will throw a NullReferenceException. As in the other
                     // four classes, the list ends with the same nine metric columns in the same
                     // order, from ImpTotal through CtrSearchKeyword. Every name in Account's
                     // ReportColumns also appears in this list.
                     ColumnName = "JiHuaAnEstimate",    //JiHuaAnEstimate
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaAnFEEIDS",      //JiHuaAnFEEIDS
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ParentIdea",         //ParentIdea
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaAnCPROverallAverage",       //JiHuaAnCPROverallAverage
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaAnCPLTotal",        //JiHuaAnCPLTotal
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaAnMarKetId",        //JiHuaAnMarKetId
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaAnRegDate",     //JiHuaAnRegDate
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "UpdateState",        //UpdateState
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "AccountId",  //AccountId
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "AccountName",        //AccountName
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "IsLinkAccount",      //IsLinkAccount
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Experience",     //Experience
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Status",     //Status
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "FEE",        //FEE
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Balance",        //Balance
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
               new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "BudgetType",     //BudgetType
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "AccBudget",      //AccBudget
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPL",        //CPL
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "True_CPL",       //True_CPL
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "TargetCPL",      //TargetCPL
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
             new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ImpTotal",       //ImpTotal
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
             new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ClkTotal",       //ClkTotal
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
             new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CTRTotal",       //CTRTotal
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
             new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPRTotal",       //CPRTotal
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
             new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPCTotal",       //CPCTotal
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrOverall",     //CtrOverall
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrPlatform",        //CtrPlatform
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearch",      //CtrSearch
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
              new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearchKeyword",       //CtrSearchKeyword
                     TableName = Editor.Domain.EditorDB.JW_Account.TableName        //JW_Account
                },
            };

            /// <summary>
            /// 索引列
            /// </summary>
            public static SqlColumn IndexColumn = new SqlColumn()
            {
                ColumnName = "AccountId",  //AccountId
                TableName = Editor.Domain.EditorDB.JW_Account.TableName            //JW_Account
            };

            /// <summary>
            /// 联合主键列表
            /// </summary>
            public static List<string> UnionColumns = new List<string>()
            {
                "JiHuaAnEstimate",  //JiHuaAnEstimate

                "JiHuaAnEstimate",     //JiHuaAnEstimate
                "JiHuaAnFEEIDS",        //JiHuaAnFEEIDS
                "JiHuaAnMarKetId",          //JiHuaAnMarKetId
            };

            /// <summary>
            /// 报表列
            /// </summary>
            public static List<string> ReportColumns = new List<string>()
            {
                "True_CPL",        //True_CPL
                "FEE",        //FEE
                "CTRTotal",        //CTRTotal
                "ClkTotal",        //ClkTotal
                "ImpTotal",        //ImpTotal
            };
        }

        /// <summary>
        /// 计划
        /// </summary>
        public class Plan
        {
            /// <summary>
            /// 默认排序
            /// </summary>
            public static List<SqlSort> DefaultSort = new List<SqlSort>()
            {
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     // Plan's default order has two keys. PlanOrderby ascending comes first, and
                     // PlanId descending breaks ties between rows that share a PlanOrderby value.
                     // Read in list order as primary then secondary key, two plans with
                     // PlanOrderby 3 and ids 7 and 12 come out as 12 then 7. A plan with
                     // PlanOrderby 2 comes before both of them whatever its id. Both sort columns
                     // also appear in Plan's GridShowColumns, and PlanId is Plan's IndexColumn as
                     // well.
                     ColumnName = "PlanOrderby", //PlanOrderby
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Asc,
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName
                },
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     ColumnName = "PlanId", //PlanId
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Desc,
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName
                },
            };

            /// <summary>
            /// 表格呈现的列
            /// </summary>
            public static List<SqlColumn> GridShowColumns = new List<SqlColumn>()
            {
                                        new Editor.Domain.SQL.Model.SqlColumn()
                {
                     // Plan's grid holds 21 columns. They run in this order: PlanId, which is also
                     // IndexColumn, then the sort column, the name, UpdateState, the money and
                     // budget columns, and then the shared metric tail. PlanBudget and JiHuaAnNum
                     // appear only in this class. The list keeps the order written here, so any
                     // code that builds a select list or grid from it sees the columns in this
                     // sequence. Plan's UnionColumns list is empty. Its five ReportColumns names
                     // match those of Account, Group and Idea, and each of those names is in this
                     // grid list.
                     ColumnName = "PlanId",     //PlanId
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "PlanOrderby",        //PlanOrderby
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "PlanName",       //PlanName
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "UpdateState",        //UpdateState
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                  new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Balance",    //Balance
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                   new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "FEE",        //FEE
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                   new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "PlanBudget",     //PlanBudget
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                  new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "BudgetType",     //BudgetType
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaAnNum",     //JiHuaAnNum
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                   new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPL",        //CPL
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                   new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "True_CPL",       //True_CPL
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "TargetCPL",      //TargetCPL
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                   new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ImpTotal",       //ImpTotal
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                     new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ClkTotal",       //ClkTotal
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                     new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CTRTotal",       //CTRTotal
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                     new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPRTotal",       //CPRTotal
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPCTotal",       //CPCTotal
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrOverall",     //CtrOverall
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrPlatform",        //CtrPlatform
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearch", //CtrSearch
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearchKeyword",       //CtrSearchKeyword
                     TableName = Editor.Domain.EditorDB.JW_Plan.TableName        //JW_Plan
                }
            };

            /// <summary>
            /// 索引列
            /// </summary>
            public static SqlColumn IndexColumn = new SqlColumn()
            {
                ColumnName = "PlanId",  //PlanId
                TableName = Editor.Domain.EditorDB.JW_Plan.TableName            //JW_Plan
            };

            /// <summary>
            /// 联合主键列表
            /// </summary>
            public static List<string> UnionColumns = new List<string>()
            {
            };

            /// <summary>
            /// 报表列
            /// </summary>
            public static List<string> ReportColumns = new List<string>()
            {
                "True_CPL",        //True_CPL
                "FEE",        //FEE
                "CTRTotal",        //CTRTotal
                "ClkTotal",        //ClkTotal
                "ImpTotal",        //ImpTotal
            };
        }

        /// <summary>
        /// 组管理
        /// </summary>
        public class Group
        {
            /// <summary>
            /// 默认排序
            /// </summary>
            public static List<SqlSort> DefaultSort = new List<SqlSort>()
            {
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     // Group follows the same two-key pattern as Plan. JiHuaZuOrderby ascending is
                     // the main key, and JiHuaZuId descending breaks ties. For example, groups
                     // with JiHuaZuOrderby values 0, 0 and 1 and ids 4, 9 and 2 come out as 9, 4
                     // and then 2 when the keys are applied in list order. The group with id 2 is
                     // last because its JiHuaZuOrderby of 1 outranks any id. Both sort columns
                     // name the JW_Group table explicitly rather than taking it from the caller.
                     ColumnName = "JiHuaZuOrderby",     //JiHuaZuOrderby
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Asc,
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName
                },
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     ColumnName = "JiHuaZuId",      //JiHuaZuId
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Desc,
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName
                },
            };

            /// <summary>
            /// 表格呈现的列
            /// </summary>
            public static List<SqlColumn> GridShowColumns = new List<SqlColumn>()
            {
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     // Group's grid holds 20 columns and begins with JiHuaZuId, which is also its
                     // IndexColumn. It uses a column named Budget where Plan uses PlanBudget, and
                     // it has no JiHuaAnNum. Otherwise it ends with the same CPL, True_CPL and
                     // TargetCPL columns and the nine-column metric tail. Group's UnionColumns
                     // pairs JiHuaZuId with ParentPlan. ParentPlan is not in this grid list, so
                     // the union names are independent of the shown columns. The union names also
                     // carry no table name, unlike the SqlColumn entries here.
                     ColumnName = "JiHuaZuId",      //JiHuaZuId
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaZuOrderby",     //JiHuaZuOrderby
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "JiHuaZuName",        //JiHuaZuName
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "UpdateState",        //UpdateState
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Balance",        //Balance
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "FEE",        //FEE
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Budget",     //Budget
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                    new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "BudgetType",     //BudgetType
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPL",        //CPL
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "True_CPL",       //True_CPL
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "TargetCPL",      //TargetCPL
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ImpTotal",       //ImpTotal
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ClkTotal",       //ClkTotal
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CTRTotal",       //CTRTotal
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPRTotal",       //CPRTotal
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPCTotal",       //CPCTotal
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrOverall",     //CtrOverall
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrPlatform",        //CtrPlatform
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearch",      //CtrSearch
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearchKeyword",       //CtrSearchKeyword
                     TableName = Editor.Domain.EditorDB.JW_Group.TableName        //JW_Group
                }
            };

            /// <summary>
            /// 索引列
            /// </summary>
            public static SqlColumn IndexColumn = new SqlColumn()
            {
                ColumnName = "JiHuaZuId",  //JiHuaZuId
                TableName = Editor.Domain.EditorDB.JW_Group.TableName            //JW_Group
            };

            /// <summary>
            /// 联合主键列表
            /// </summary>
            public static List<string> UnionColumns = new List<string>()
            {
                "JiHuaZuId",       //JiHuaZuId
                "ParentPlan",       //ParentPlan
            };

            /// <summary>
            /// 报表列
            /// </summary>
            public static List<string> ReportColumns = new List<string>()
            {
                "True_CPL",        //True_CPL
                "FEE",        //FEE
                "CTRTotal",        //CTRTotal
                "ClkTotal",        //ClkTotal
                "ImpTotal",        //ImpTotal
            };
        }

        /// <summary>
        /// 关键词
        /// </summary>
        public class Keyword
        {
            /// <summary>
            /// 默认排序
            /// </summary>
            public static List<SqlSort> DefaultSort = new List<SqlSort>()
            {
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     // Keyword rows sort by KeyWordOrderby ascending, then by KeyWordId descending
                     // within equal KeyWordOrderby values. For instance, keywords with
                     // KeyWordOrderby 5 and ids 100 and 101 come out as 101 then 100. Because the
                     // second key is descending, newer ids appear first among equals, provided ids
                     // grow over time. The column names keep their exact spelling, with a capital
                     // W in KeyWord, which differs from the KeyWordmatchtype spelling in the grid
                     // list below.
                     ColumnName = "KeyWordOrderby",        //KeyWordOrderby
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Asc,
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName
                },
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     ColumnName = "KeyWordId",      //KeyWordId
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Desc,
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName
                },
            };

            /// <summary>
            /// 表格呈现的列
            /// </summary>
            public static List<SqlColumn> GridShowColumns = new List<SqlColumn>()
            {
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     // Keyword's grid holds 22 columns. Beyond the common set it adds
                     // ChuAPriceState, KeyWordmatchtype and RecCPC, and it has Budget but no
                     // BudgetType. Keyword is the only class whose ReportColumns has six names
                     // instead of five, adding CPCTotal. That column is present here in the metric
                     // tail. Its UnionColumns has five names: the id, ParentGroup, ParentPlan,
                     // KeyWordName and KeyWordIsChanPin. Of those, only KeyWordId and KeyWordName
                     // are in this grid list, so adding a union name does not require adding a
                     // grid column.
                     ColumnName = "KeyWordId",      //KeyWordId
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "KeyWordOrderby",     //KeyWordOrderby
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "KeyWordName",        //KeyWordName
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "UpdateState",        //UpdateState
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ChuAPriceState",     //ChuAPriceState
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "KeyWordmatchtype",   //KeyWordmatchtype
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Balance",    //Balance
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "FEE",        //FEE
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Budget",     //Budget
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPL",        //CPL
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "True_CPL",       //True_CPL
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "RecCPC",     //RecCPC
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "TargetCPL",      //TargetCPL
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ImpTotal",       //ImpTotal
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ClkTotal",       //ClkTotal
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CTRTotal",       //CTRTotal
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPRTotal",       //CPRTotal
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPCTotal",       //CPCTotal
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrOverall",     //CtrOverall
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrPlatform",        //CtrPlatform
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearch",      //CtrSearch
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearchKeyword",       //CtrSearchKeyword
                     TableName = Editor.Domain.EditorDB.JW_Keyword.TableName        //JW_Keyword
                }
             };

            /// <summary>
            /// 索引列
            /// </summary>
            public static SqlColumn IndexColumn = new SqlColumn()
            {
                ColumnName = "KeyWordId",  //KeyWordId
                TableName = Editor.Domain.EditorDB.JW_Keyword.TableName            //JW_Keyword
            };

            /// <summary>
            /// 联合主键列表
            /// </summary>
            public static List<string> UnionColumns = new List<string>()
            {
                "KeyWordId",       //KeyWordId                
                "ParentGroup",      //ParentGroup
                "ParentPlan",       //ParentPlan
                "KeyWordName",       //KeyWordName
                "KeyWordIsChanPin",     //KeyWordIsChanPin
            };

            /// <summary>
            /// 报表列
            /// </summary>
            public static List<string> ReportColumns = new List<string>()
            {
                "True_CPL",        //True_CPL
                "FEE",        //FEE
                "CTRTotal",        //CTRTotal
                "ClkTotal",        //ClkTotal
                "ImpTotal",        //ImpTotal
                "CPCTotal"         //CPCTotal
            };
        }

        /// <summary>
        /// 创意
        /// </summary>
        public class Idea
        {
            /// <summary>
            /// 默认排序
            /// </summary>
            public static List<SqlSort> DefaultSort = new List<SqlSort>()
            {
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     // Idea rows sort by IdeaOrderby ascending and then by IdeaId descending, the
                     // same pattern as Plan, Group and Keyword. Account is the one class with no
                     // default sort. As an example, ideas with IdeaOrderby 1, 1 and 0 and ids 30,
                     // 31 and 50 come out as 50, 31 and then 30. Each sort entry names JW_Idea
                     // explicitly, so a query that joins other tables still resolves the sort
                     // columns to this table.
                     ColumnName = "IdeaOrderby",        //IdeaOrderby
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Asc,
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName
                },
                new Editor.Domain.SQL.Model.SqlSort()
                {
                     ColumnName = "IdeaId", //IdeaId
                     Order = Editor.Domain.SQL.Enum.ESqlOrder.Desc,
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName
                },
            };

            /// <summary>
            /// 表格呈现的列
            /// </summary>
            public static List<SqlColumn> GridShowColumns = new List<SqlColumn>()
            {
                 new Editor.Domain.SQL.Model.SqlColumn()
                {
                     // Idea's grid is the shortest, at 16 columns. It has no CPL, TargetCPL,
                     // Budget or BudgetType, and True_CPL is its only CPL-style column. The list
                     // begins with IdeaId, which matches IndexColumn, then IdeaOrderby, IdeaTitle
                     // and UpdateState, and it ends with the nine-column metric tail shared with
                     // the other classes. Idea's UnionColumns has four names: IdeaId, ParentGroup,
                     // ParentPlan and IdeaIsChanPin. Only IdeaId among them is shown in this grid.
                     // Its five ReportColumns names all appear in this list.
                     ColumnName = "IdeaId",     //IdeaId
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "IdeaOrderby",        //IdeaOrderby
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "IdeaTitle",      //IdeaTitle
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "UpdateState",        //UpdateState
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "Balance",        //Balance
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "FEE",        //FEE
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "True_CPL",       //True_CPL
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ImpTotal",       //ImpTotal
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "ClkTotal",       //ClkTotal
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CTRTotal",       //CTRTotal
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPRTotal",       //CPRTotal
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CPCTotal",       //CPCTotal
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrOverall",     //CtrOverall
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrPlatform",        //CtrPlatform
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearch",      //CtrSearch
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                },
                new Editor.Domain.SQL.Model.SqlColumn()
                {
                     ColumnName = "CtrSearchKeyword",       //CtrSearchKeyword
                     TableName = Editor.Domain.EditorDB.JW_Idea.TableName        //JW_Idea
                }
            };

            /// <summary>
            /// 索引列
            /// </summary>
            public static SqlColumn IndexColumn = new SqlColumn()
            {
                ColumnName = "IdeaId",  //IdeaId
                TableName = Editor.Domain.EditorDB.JW_Idea.TableName            //JW_Idea
            };

            /// <summary>
            /// 联合主键列表
            /// </summary>
            public static List<string> UnionColumns = new List<string>()
            {
                "IdeaId",       //IdeaId
                "ParentGroup",      //ParentGroup
                "ParentPlan",       //ParentPlan
                "IdeaIsChanPin",        //IdeaIsChanPin
            };

            /// <summary>
            /// 报表列
            /// </summary>
            public static List<string> ReportColumns = new List<string>()
            {
                "True_CPL",        //True_CPL
                "FEE",        //FEE
                "CTRTotal",        //CTRTotal
                "ClkTotal",        //ClkTotal
                "ImpTotal",        //ImpTotal
            };
        }
    }
}
