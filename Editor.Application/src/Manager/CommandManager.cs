/*
 * Keeps at most one background TaskCommand per DBKey in a shared static map, keyed by the key's
 * ToString text. CreateCommand returns the existing command for a key, or builds and registers a
 * new one and subscribes OnCommandComplete so the entry is dropped when the command completes.
 * GetCommand looks an entry up, and RemoveCommand cancels a command that has not finished. Every
 * map access in this class runs under mLockObj, so a ContainsKey test and the read or write after
 * it act as one step.
 */
using System;
using System.Collections.Concurrent;
using System.Windows;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.CommEnum;
using Pro.Common;

namespace Editor.Application.Manager {
    public class CommandManager {

        /// <summary>
        /// Shared by the whole process; the string form of DBKey is the identity, so two keys with
        /// equal ToString text share one command.
        /// </summary>
        public static ConcurrentDictionary<string, TaskCommand> mDicCmd = new ConcurrentDictionary<string, TaskCommand>();

        /// <summary>
        /// The single lock taken by every method here; the concurrent dictionary alone would not
        /// make the ContainsKey-then-add sequence atomic.
        /// </summary>
        private static object mLockObj = MyTools.NewGuid();

        /// <summary>
        /// 创建后端任务
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="aTaskName"></param>
        /// <param name="aWorkFun"></param>
        /// <param name="aTaskType"></param>
        /// <param name="aIsAutoClose"></param>
        /// <returns></returns>
        public static TaskCommand CreateCommand(DBKey aKey, string aTaskName, TaskCommand.WorkEventHandler aWorkFun, ETaskType aTaskType = ETaskType.None, bool? aIsAutoClose = true) {
            try {
                // A null key returns null without logging; the log below is reached only when
                // ToString yields null or an empty string.
                if (aKey == null) {
                    return null;
                }
                TaskCommand aTemp = null;
                if (aKey != null && !string.IsNullOrEmpty(aKey.ToString())) {
                    lock (mLockObj) {
                        //判断任务是否存在
                        if (mDicCmd.ContainsKey(aKey.ToString())) {
                            // An existing command is returned unchanged, and the new name, work
                            // function, task type and auto-close arguments are then ignored.
                            return mDicCmd[aKey.ToString()];
                        } else {
                            aTemp = new TaskCommand(aKey, aTaskName, aWorkFun, aTaskType, aIsAutoClose);
                            // Ties the map entry's lifetime to the command: OnCommandComplete
                            // removes it, after which the same key can create a fresh command.
                            aTemp.CompleteEvent += OnCommandComplete;
                            mDicCmd[aKey.ToString()] = aTemp;
                            return aTemp;
                        }
                    }
                }
                // The current stack trace is logged so the caller that passed the empty key can be
                // found.
                LogHelper.Print.Error("添加后台任务异常参数aKey或aDBKey为空" + new System.Diagnostics.StackTrace().ToString());
                return null;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取后台任务命令对象
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public static TaskCommand GetCommand(DBKey aKey) {
            try {
                //获取后台任务
                TaskCommand aTemp = null;
                if (aKey != null && !string.IsNullOrEmpty(aKey.ToString())) {
                    lock (mLockObj) {
                        //判断任务是否存在
                        if (mDicCmd.ContainsKey(aKey.ToString())) {
                            aTemp = mDicCmd[aKey.ToString()];
                        }
                    }
                }
                return aTemp;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error(ex);
                return null;
            }
        }

        public static void RemoveCommand(DBKey aKey) {
            try {
                //移除后台任务
                TaskCommand aTemp = null;
                if (aKey != null && !string.IsNullOrEmpty(aKey.ToString())) {
                    lock (mLockObj) {
                        //判断任务是否存在
                        if (mDicCmd.ContainsKey(aKey.ToString())) {
                            aTemp = mDicCmd[aKey.ToString()];
                            // Only an unfinished command is cancelled. The entry stays in the map
                            // here, because within this class only OnCommandComplete removes
                            // entries.
                            if (!aTemp.IsComplate) {
                                aTemp.Cancel();
                            }
                        }
                    }
                }
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error(ex);
            }
        }

        /// <summary>
        /// 任务完成后清除任务
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="result"></param>
        /// <param name="message"></param>
        /// <param name="tag"></param>
        private static void OnCommandComplete(TaskCommand cmd, bool? result, string message, object tag) {
            try {
                TaskCommand temp = null;
                // Removes by the finished command's own key text, so a later CreateCommand with
                // that key builds a new command instead of returning this finished one.
                if (cmd != null && cmd.Key != null && !string.IsNullOrEmpty(cmd.Key.ToString())) {
                    lock (mLockObj) {
                        //判断任务是否存在
                        if (mDicCmd.ContainsKey(cmd.Key.ToString())) {
                            //移除任务
                            mDicCmd.TryRemove(cmd.Key.ToString(), out temp);
                        }
                    }
                }
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error(ex);
            }
        }
    }
}
