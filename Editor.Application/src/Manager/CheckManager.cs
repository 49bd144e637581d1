/*
 * Gatekeeper checks that run before account-dependent editor actions: each public check returns
 * true to let the caller go on and false to stop it. Licence checks read a ResPermissions,
 * fetching it from AccountManager.GetPermission when the caller passes none, then compare its
 * dates and UT value or the flags and limits in its PermissionBaiduEdit details. On failure they
 * either open a modal notice owned by the main window or defer to ShowPaymentWindow, whose result
 * becomes the check's result, so a completed payment lets the action continue. Every check except
 * AdvEditResultCheck catches exceptions, logs them and returns false.
 */
using Editor.BLL.Factory;
using Editor.Domain;
using Editor.Domain.Common;
using Editor.Domain.Config;
using Privonex.MainSDK;
using Privonex.MainSDK.Models;
using Privonex.MainSDK.Models.DetailPermission;
using Pro.ExControls.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Editor.Domain.CommEnum;

namespace Editor.Application.Manager {
    public class CheckManager {
        /// <summary>
        /// 常规验证
        /// </summary>
        /// <returns></returns>
        public static bool GeneralCheck() {
            // Only delegates to AccountEmptyCheck, so a missing current DBKey shows that method's
            // dialog and yields false here.
            try {
                if (!AccountEmptyCheck()) {
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.GeneralCheck异常！", ex);
                return false;
            }
        }

        /// <summary>
        /// 是否到期
        /// </summary>
        /// <param name="aPermissions"></param>
        /// <returns></returns>
        public static bool ExpiredCheck(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    // Falling back to AccountManager.GetPermission lets a caller that already
                    // holds permissions pass them in and run several checks without fetching
                    // again.
                    aPermissions = AccountManager.GetPermission();
                }
                // With no permissions at all the check fails after logging, without showing the
                // expiry notice.
                if (aPermissions == null) {
                    LogHelper.Print.Error("执行CheckManager.ExpiredCheck异常！aPermissions为null");
                    return false;
                }

                bool aExpired = false;
                //判断到期试用版（根据后端判断）
                if (aPermissions.UT != EUserType.UnKnow) {
                    // Both sides use .Date, so time of day is ignored: CDate on day 11 with EDate
                    // on day 10 is expired, but both on the same day is not, even if CDate is
                    // later in that day.
                    if (aPermissions.CDate.Date > aPermissions.EDate.Date) {
                        aExpired = true;
                    }
                }

                if (aExpired) {
                    //到期,弹出到期窗口
                    if (aShowDlg) {
                        // The notice is modal, owned by and centred on the main window; the method
                        // still returns false after the user closes it.
                        InvokeHelper.InvokeOnCheck(null, () => {
                            new NoticeWindow.ExpiredNotice(NoticeWindow.ExpiredType.IsExpired) {
                                Owner = System.Windows.Application.Current.MainWindow,
                                WindowStartupLocation = WindowStartupLocation.CenterOwner
                            }.ShowDialog();
                        });
                    }
                    // aShowDlg only controls the notice; an expired account is refused either way.
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.ExpiredCheck异常！", ex);
                return false;
            }
        }

        /// <summary>
        /// 是否是授权用户
        /// </summary>
        /// <param name="aPermissions"></param>
        /// <returns></returns>
        public static bool UnPurchasedCheck(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                // A null permission object, UT UnKnow, or a Normal or VIP account failing any test
                // below marks the user unpurchased; any other UT value leaves the flag false.
                bool aUnPurchased = false;
                if (aPermissions == null) {
                    aUnPurchased = true;
                } else if (aPermissions.UT == EUserType.UnKnow) {
                    aUnPurchased = true;
                } else if (aPermissions.UT == EUserType.Normal || aPermissions.UT == EUserType.VIP) {
                    // For Normal and VIP users a CDate date before the BDate date counts as
                    // unpurchased, e.g. BDate on day 5 and CDate on day 3.
                    if (aPermissions.CDate.Date < aPermissions.BDate.Date) {
                        aUnPurchased = true;
                    }
                    // Details must be a PermissionBaiduEdit with LA set; missing details or
                    // another details type also count. Each test only sets the flag and none
                    // clears it, so a single failure is enough.
                    if (aPermissions.Details != null) {
                        PermissionBaiduEdit _Details = aPermissions.Details as PermissionBaiduEdit;
                        if (_Details == null || !_Details.LA) {
                            aUnPurchased = true;
                        }
                    } else {
                        aUnPurchased = true;
                    }
                }
                // The outcome depends on EditorConfig.ProductUserType. In the Domestic case an
                // unpurchased user goes to the payment window and its true result lets the caller
                // continue. Otherwise the unpurchased notice is shown and false is returned.
                if (EditorConfig.ProductUserType == EProductUserType.Domestic) {
                    if (aUnPurchased) {
                        if (aShowDlg) {
                            return ShowPaymentWindow();
                        }
                        return false;
                    }
                    return true;
                } else {
                    //未授权,弄出未授认信息
                    if (aUnPurchased) {
                        InvokeHelper.InvokeOnCheck(null, () => {
                            new NoticeWindow.ExpiredNotice(NoticeWindow.ExpiredType.UnPurchased) {
                                Owner = System.Windows.Application.Current.MainWindow,
                                WindowStartupLocation = WindowStartupLocation.CenterOwner
                            }.ShowDialog();
                        });
                        return false;
                    }
                    return true;
                }
                
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.UnPurchasedCheck异常！", ex);
                return false;
            }
        }

        /// <summary>
        /// 是否还剩7天
        /// </summary>
        /// <returns></returns>
        public static bool Left7DaysCheck(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                // Null permissions make this check fail, whereas an account close to its end still
                // returns true.
                if (aPermissions == null) {
                    LogHelper.Print.Error("执行CheckManager.Left7DaysCheck异常！aPermissions为null");
                    return false;
                }

                // Only Normal and VIP users whose CDate date lies within BDate..EDate get the
                // reminder; outside that range, or for other UT values, nothing is shown.
                if (aPermissions.UT == EUserType.Normal || aPermissions.UT == EUserType.VIP) {
                    //这里用过期时间不用后端传回来的,让授权客户端更实际
                    if (aPermissions.CDate.Date >= aPermissions.BDate.Date) {
                        if (aPermissions.CDate.Date <= aPermissions.EDate.Date) {
                            //add 7D leftTips
                            int _LeftDay = (aPermissions.EDate.Date - aPermissions.CDate.Date).Days + 1;
                            if (_LeftDay <= 7) {
                                InvokeHelper.InvokeOnCheck(null, () => {
                                    new NoticeWindow.ExpiredNotice(NoticeWindow.ExpiredType.Left7Days, _LeftDay) {
                                        Owner = System.Windows.Application.Current.MainWindow,
                                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                                    }.ShowDialog();
                                });
                            }
                        }
                    }
                }

                // True whether or not the reminder appeared; this check only informs the user and
                // never blocks the caller.
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Left7DaysCheck异常！", ex);
                return false;
            }
        }

        #region Permission
        // ImportSize
        public static bool Permission_ImportSize(double aFileSize, ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // IFZ of -1 means no size limit and is tested first, so it is never compared with
                // the file size as a number.
                if (aD != null && aD.IFZ == -1) {
                    return true;
                }
                // A size equal to IFZ passes: with IFZ 50, a size of 50 is allowed and 50.1 is
                // refused. aFileSize must be in the same unit as IFZ, because the two values are
                // compared directly.
                if (aD == null || aFileSize > aD.IFZ) {
                    if (aShowDlg) {
                        // Returning the payment window's result lets the import go ahead after a
                        // completed payment without the limit being checked again.
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_ImportSize异常！", ex);
                return false;
            }
        }

        // ImportType
        public static bool Permission_ImportType(EPlatformType aPlatformType, ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                bool aRes = false;
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                    if (aD != null) {
                        // Each platform maps to exactly one flag in the details. A platform not
                        // listed here, or missing details, leaves aRes false, so that platform is
                        // refused.
                        switch (aPlatformType) {
                            case EPlatformType.QH360:
                                if (aD.ITQH) {
                                    aRes = true;
                                }
                                break;
                            case EPlatformType.Baidu:
                                if (aD.ITBD) {
                                    aRes = true;
                                }
                                break;
                            case EPlatformType.Shenma:
                                if (aD.ITSM) {
                                    aRes = true;
                                }
                                break;
                            case EPlatformType.Sogou:
                                if (aD.ITSG) {
                                    aRes = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
                if (!aRes) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return aRes;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_ImportType异常！", ex);
                return false;
            }
        }

        // BackgroundTask
        public static bool Permission_BackgroundTask(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // Missing details and a cleared BT flag are handled alike: the payment window when
                // aShowDlg is set, otherwise a plain false.
                if (aD == null || !aD.BT) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_BackgroundTask异常！", ex);
                return false;
            }
        }

        // CopyCount
        public static bool Permission_CopyCount(ref List<long> aUuidList, ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                // A null or empty list needs no quota, so it passes before permissions are even
                // fetched.
                if (aUuidList == null || aUuidList.Count == 0) {
                    return true;
                }
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // CC of -1 means unlimited; otherwise the list may hold at most CC ids, e.g. CC 3
                // with 3 ids passes.
                if (aD != null && aD.CC == -1) {
                    return true;
                }
                // Over the quota, e.g. CC 3 with 5 ids, the ref list is replaced by its first 3
                // ids when payment does not succeed or no dialog is allowed, and false is
                // returned. The caller then still holds a list trimmed to what is permitted.
                if (aD == null || aD.CC < aUuidList.Count) {
                    if (aShowDlg) {
                        // A successful payment leaves the list whole and returns true.
                        var aV = ShowPaymentWindow();
                        if (!aV) {
                            //批量编辑
                            aUuidList = aUuidList.GetRange(0, aD.CC);
                        }
                        return aV;
                    }
                    //批量编辑
                    aUuidList = aUuidList.GetRange(0, aD.CC);
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_CopyCount异常！", ex);
                return false;
            }
        }

        // DeleteAdd
        public static bool Permission_DeleteAdd(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // Same gate as the other flag checks, here on DA: payment window when allowed,
                // otherwise false.
                if (aD == null || !aD.DA) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_DeleteAdd异常！", ex);
                return false;
            }
        }

        // Import
        public static bool Permission_Import(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // Gated on IMP; the payment result decides whether the import may proceed.
                if (aD == null || !aD.IMP) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_Import异常！", ex);
                return false;
            }
        }

        // Export
        public static bool Permission_Export(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // Gated on EXP, in the same manner as the import check.
                if (aD == null || !aD.EXP) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_Export异常！", ex);
                return false;
            }
        }

        // BatchEdit
        public static bool Permission_BatchEdit(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // Gated on BE; note that AdvEditResultCheck reports batch edit results but does
                // not consult this flag.
                if (aD == null || !aD.BE) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_BatchEdit异常！", ex);
                return false;
            }
        }

        // AdvancedEdit
        public static bool Permission_AdvancedEdit(ResPermissions aPermissions = null, bool aShowDlg = true) {
            try {
                //获取权限
                if (aPermissions == null) {
                    aPermissions = AccountManager.GetPermission();
                }
                PermissionBaiduEdit aD = null;
                if (aPermissions != null) {
                    aD = aPermissions.Details as PermissionBaiduEdit;
                }
                // Gated on AE; a missing details object fails the same way as a false flag.
                if (aD == null || aD.AE == false) {
                    if (aShowDlg) {
                        return ShowPaymentWindow();
                    }
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.Permission_AdvancedEdit异常！", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// A null MainManager.CurrentDBKey fails this check. The user sees a modal notice owned by
        /// the main window, and false is returned once it is closed.
        /// </summary>
        public static bool AccountEmptyCheck() {
            try {
                if (MainManager.CurrentDBKey==null) {
                    NoticeWindow.AccountEmpty _w = new NoticeWindow.AccountEmpty() {
                        Owner = System.Windows.Application.Current.MainWindow,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    _w.ShowDialog();
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.AccountEmptyCheck异常！", ex);
                return false;
            }
        }
        /// <summary>
        /// 选择check
        /// </summary>
        /// <param name="aSelectUuids"></param>
        /// <returns></returns>
        public static bool SelectCheck(List<long> aSelectUuids) {
            try {
                // Without a current DBKey this check fails silently, unlike AccountEmptyCheck,
                // which shows a dialog first.
                if (MainManager.CurrentDBKey == null) {
                    return false;
                }
                // A null or empty selection shows a prompt over the main window and fails.
                if (aSelectUuids == null || aSelectUuids.Count == 0) {
                    MessageDialog.Show(System.Windows.Application.Current.MainWindow, "请先选择兴趣点");
                    return false;
                }
                return true;
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.SelectCheck异常！", ex);
                return false;
            }
        }

        /// <summary>
        /// Reports the outcome of a batch edit and returns whether anything was updated; it has no
        /// try/catch, so exceptions from the result or the dialogs reach the caller.
        /// </summary>
        public static bool AdvEditResultCheck(AdvEditResult _Result) {
            // A null result fails without showing any message.
            if (_Result == null) {
                return false;
            }
            // Zero successes shows an informational message and returns false. Otherwise the count
            // is shown, e.g. SuccessCount 12 produces a message containing 12, and the method
            // returns true.
            if (_Result.SuccessCount == 0) {
                string message = "批量编辑暂无更新！";
                InvokeHelper.Invoke(null, () => {
                    MessageDialog.Show(message, "提示", MessageBoxButton.OK);
                });
                return false;
            }

            string message2 = string.Format("批量编辑成功操作点位数： {0} ", _Result.SuccessCount);
            InvokeHelper.Invoke(null, () => {
                MessageDialog.Show(message2, "提示", MessageBoxButton.OK);
            });
            return true;
        }

        /// <summary>
        /// 显示续费窗体
        /// </summary>
        /// <returns>true已续费，false未续费</returns>
        public static bool ShowPaymentWindow() {
            // AccountManager.ShowPaymentWindow is a delegate. If it is unset or it throws, the
            // result stays false, so every check that defers here then refuses the action.
            bool aRes = false;
            try {
                if (AccountManager.ShowPaymentWindow != null) {
                    aRes = AccountManager.ShowPaymentWindow();
                }
            } catch (Exception ex) {
                //异常错误
                LogHelper.Print.Error("执行CheckManager.ShowPaymentWindow异常！", ex);
            }
            return aRes;
        }
    }
}
