/*
 * Holds all combo-kill text rows in a DataListMgr2 and turns a combo count into a formatted notice
 * or chat message. The overloads that take only a count scan the rows for a matching band and
 * return a dictionary key. The six-argument overloads look that key up with Dict.Get and fill the
 * template. Rows are loaded from a binary file when BinaryTable.IsValid accepts it, and from DBC
 * otherwise.
 */
using System.Collections.Generic;

namespace MitaTec
{
    public sealed class CorpsEndComboKillTextProvider
    {
        private DataListMgr2<CorpsEndComboKillText> m_EndComboKillTextMgr;
        static CorpsEndComboKillTextProvider m_Instance = new CorpsEndComboKillTextProvider();
 
        #region 载入
        /// <summary>
        /// 服务器端载入data.bin
        /// </summary>
        public void LoadForServer()
        {
            this.Load("Data/data.bin");
        }
        /// <summary>
        /// 载入时，可以是dbc/bin文件
        /// </summary>
        public void Load(string file)
        {
            // The check uses the absolute path while the collectors get the relative name, so a
            // rejected binary file falls through to DBC parsing.
            if (BinaryTable.IsValid(HomePath.GetAbsolutePath(file)))
            {
                m_EndComboKillTextMgr.CollectDataFromBinary(file);
            }
            else
            {
                m_EndComboKillTextMgr.CollectDataFromDBC(file);
            }
        }
        public void Save(string file)
        {
        }
        public void Clear()
        {
            m_EndComboKillTextMgr.Clear();
        }
        #endregion
        #region 属性
        public DataListMgr2<CorpsEndComboKillText> CorpsEndComboKillTextMgr
        {
            get { return this.m_EndComboKillTextMgr; }
        }
        public int GetCorpsEndComboKillTextCount()
        {
            return this.m_EndComboKillTextMgr.GetDataCount();
        }
        public static CorpsEndComboKillTextProvider Instance
        {
            get { return m_Instance; } 
        }
        #endregion

        /// <summary>
        /// The template can use {0} killerCampName, {1} killerCorpsName, {2} killerUserName, {3}
        /// userCorpsName, {4} userName and {5} comboKill. A template that refers to a higher index
        /// makes string.Format throw. When no row matches, Dict.Get is not called and the method
        /// returns an empty string.
        /// </summary>
        public string GetNoticeText(string killerCampName, string killerCorpsName, string killerUserName, string userCorpsName, string userName, int comboKill)
        {
            string noticeText = string.Empty;
            string noticeTextNumber = GetNoticeText(comboKill);
            if (!string.IsNullOrEmpty(noticeTextNumber))
            {
                noticeText = string.Format(Dict.Get(noticeTextNumber), killerCampName, killerCorpsName, killerUserName, userCorpsName, userName, comboKill);
            }
            return noticeText;
        }
        /// <summary>
        /// Works like the notice overload, but the key comes from the chat columns, so a band can
        /// have a chat message with no notice, or the other way round.
        /// </summary>
        public string GetChatNoticeText(string killerCampName, string killerCorpsName, string killerUserName, string userCorpsName, string userName, int comboKill)
        {
            string noticeText = string.Empty;
            string noticeTextNumber = GetChatNoticeText(comboKill);
            if (!string.IsNullOrEmpty(noticeTextNumber))
            {
                noticeText = string.Format(Dict.Get(noticeTextNumber), killerCampName, killerCorpsName, killerUserName, userCorpsName, userName, comboKill);
            }
            return noticeText;
        }
        /// <summary>
        /// Checks every row without stopping, so when bands overlap, the last matching row in
        /// GetData order wins. For example, with rows 1–5 and 3–10 both flagged, comboKill 4
        /// returns the second row's key, and comboKill 11 returns an empty string. A row with
        /// m_NeedNotice false is skipped even when the count is inside its band.
        /// </summary>
        public string GetNoticeText(int comboKill)
        {
            string noticeText = string.Empty;
            List<CorpsEndComboKillText> dataList = this.m_EndComboKillTextMgr.GetData();
            foreach (CorpsEndComboKillText data in dataList)
            {
                if (data.m_KillStart <= comboKill && data.m_KillEnd >= comboKill && data.m_NeedNotice )
                {
                    noticeText = data.m_Notice;
                }
            }
            return noticeText;
        }
        /// <summary>
        /// Applies the same inclusive band test and the same last-match rule, but it filters on
        /// m_NeedChatNotice and returns m_ChatNotice.
        /// </summary>
        public string GetChatNoticeText(int comboKill)
        {
            string noticeText = string.Empty;
            List<CorpsEndComboKillText> dataList = this.m_EndComboKillTextMgr.GetData();
            foreach (CorpsEndComboKillText data in dataList)
            {
                if (data.m_KillStart <= comboKill && data.m_KillEnd >= comboKill && data.m_NeedChatNotice)
                {
                    noticeText = data.m_ChatNotice;
                }
            }
            return noticeText;
        }
        #region 构造
        public CorpsEndComboKillTextProvider()
        {
            m_EndComboKillTextMgr = new DataListMgr2<CorpsEndComboKillText>();
        }
        #endregion
    }
}
