/*
 * Decides whether a document locked by another user blocks the current user. A lock whose date is
 * over eight hours old is cleared through the ref arguments, so the caller can save the cleared
 * state.
 */
using System;
using DevExpress.XtraEditors;
using TrackControl.General;
using TrackControl.General.Core;

namespace MotorDepot
{
    public static class DocsBlocker
    {
        /// <summary>
        /// Вермя срабатывания блокиратора
        /// </summary>
        /// 
        const int BlockHouers = 8;
        public static bool IsDocBlocked( ref int BlockUserId, ref DateTime? BlockDate)
        {
            // Zero means unlocked, and the current user's own lock never blocks.
            if (BlockUserId == 0 || BlockUserId == Singleton<UserBaseCurrent>.Instance.Id)
                return false;

            // Expiry check: with BlockDate 09:00 and now 17:30, 09:30 minus 09:00 is positive, so
            // the lock is cleared. A null date counts as expired.
            if ((DateTime.Now.AddHours(-BlockHouers) - (BlockDate ?? DateTime.MinValue)).TotalMinutes > 0)
            {
                BlockUserId = 0;
                BlockDate = null;
                return false;
            }

            string user;
            if (BlockUserId == -2)
            {
                user = "admin";
            }
            else
            {
                UserBase userBaseby = UserBaseProvider.GetUserBase(BlockUserId);
                user = userBaseby.Name;
            }
            XtraMessageBox.Show(string.Format("{0} {1}", "С документом работает", user), string.Format("{0}", BlockDate));
            return true;
        }

    }
}
