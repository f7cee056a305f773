/*
 * Plain data holders for one mail: its read flag, sender, text, attached items and currency
 * amounts.
 */
using System;
using System.Collections.Generic;

namespace MitaTec
{
    public class MailItem
    {
        public int m_ItemId;
        public int m_ItemNum;
    }

    public class MailInfo
    {
        public bool m_AlreadyRead;
        public UInt64 m_MailGuid;
        public string m_Title;
        public string m_Sender;
        public ModuleMailTypeEnum m_Module;
        public DateTime m_SendTime;
        public string m_Text;
        /// <summary>
        /// This field has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<MailItem> m_Items;
        public int m_Money;
        public int m_Gold;
        public int m_Stamina;
    }
}
