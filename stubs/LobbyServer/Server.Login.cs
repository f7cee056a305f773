// Stand-in for the game's lobby server: the login answer, straight away or at the end of the login queue.
using System.Collections.Generic;
using LitJson;
using MitaTec;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private sealed partial class Session
        {
            // the account whose login waits in the queue
            public string Queued;
        }

        // the accounts whose login was queued once in this process
        private readonly HashSet<string> m_QueuedAccounts = new HashSet<string>();

        /// <summary>
        /// Whether the account's login waits in the queue: only its first in this process, since the client's
        /// reconnect closes on the queue's answer and never polls.
        /// </summary>
        private bool QueueOnce(string account)
        {
            lock (m_Lock)
            {
                return m_QueuedAccounts.Add(account);
            }
        }

        /// <summary>Whether a role of any account has the name already.</summary>
        private bool NameTaken(string name)
        {
            lock (m_Lock)
            {
                return FindRole(name) != null;
            }
        }

        /// <summary>AccountLoginResult for the account: 0 and the account known from now on, 1 without an account.</summary>
        private IEnumerable<string> Login(Session session, string account)
        {
            JsonData reply = Obj();
            if (string.IsNullOrEmpty(account))
            {
                reply[Key.Result] = 1;
            }
            else
            {
                lock (m_Lock)
                {
                    if (!m_Accounts.ContainsKey(account))
                        m_Accounts.Add(account, new List<Role>());
                }
                session.Account = account;
                reply = LoginResult(0);
            }
            yield return Send(JsonMessageID.AccountLoginResult, reply, null);
        }

        // the client reads all of these keys from every AccountLoginResult
        private static JsonData LoginResult(int result)
        {
            JsonData reply = Obj();
            reply[Key.Result] = result;
            reply[Key.LoginText1] = "";
            reply[Key.LoginText2] = "";
            reply[Key.LoginText3] = "";
            reply[Key.Prefix] = 0;
            return reply;
        }
    }
}
