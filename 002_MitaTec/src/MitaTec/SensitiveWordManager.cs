/*
 * Holds one shared instance with two word filters, one for nicknames and one for chat. Init must
 * run before any check. It reads every row from the sensitive word provider, sorts each word by
 * its flags into the nickname list, the chat list or both, and loads each list into its filter.
 * CheckNickname and FilterChatWord then pass their input straight to the matching filter.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MitaTec
{
    public class SensitiveWordManager
    {
        /// <summary>
        /// Created eagerly when the type is first used; because the constructor is public, separate
        /// instances with their own filters can also exist.
        /// </summary>
        private static SensitiveWordManager s_instance = new SensitiveWordManager();

        public static SensitiveWordManager Instance
        {
            get { return s_instance; }
        }

        //昵称屏蔽词过滤对象
        private SensitiveWordFliter m_NicknameSelsitiveWordFilter;

        //聊天屏蔽词过滤对象
        private SensitiveWordFliter m_ChatSelsitiveWordFilter;

        public SensitiveWordManager()
        {
            m_NicknameSelsitiveWordFilter = new SensitiveWordFliter();
            m_ChatSelsitiveWordFilter = new SensitiveWordFliter();
        }

        public void Init()
        {
            List<string> nicknameWordList = new List<string>();
            List<string> chatWordlist = new List<string>();

            //获取列表数据
            MyDictionary<int, object> rows = SensitiveWordProvider.Instance.SensitiveWordMgr.GetData();
            foreach (var pair in rows)
            {
                object item = pair.Value;
                var temp = item as SensitiveWord;
                
                //分类到对应的列表
                if (temp.NicknameFlag)
                {
                    nicknameWordList.Add(temp.Word);
                }
                if(temp.ChatFlag)
                {
                    chatWordlist.Add(temp.Word);
                }
            }

            //加载列表
            m_NicknameSelsitiveWordFilter.Load(nicknameWordList);
            m_ChatSelsitiveWordFilter.Load(chatWordlist);
        }


        /// <summary>
        /// 判断昵称是否有敏感词
        /// </summary>
        /// <param name="nickname"></param>
        /// <returns>true:含有敏感词，false:没有敏感词</returns>
        public bool CheckNickname(string nickname)
        {
            return m_NicknameSelsitiveWordFilter.Check(nickname);
        }

        /// <summary>
        /// 处理聊天屏蔽词
        /// </summary>
        /// <param name="inputText"></param>
        /// <param name="replaceChar"></param>
        /// <returns></returns>
        public string FilterChatWord(string inputText,char replaceChar='*')
        {
            return m_ChatSelsitiveWordFilter.Filter(inputText, replaceChar);
        }
    }
}
