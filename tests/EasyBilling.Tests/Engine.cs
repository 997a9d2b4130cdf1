using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using DradeLor;
using Xunit;

namespace EasyBilling.Tests
{
    /// <summary>
    /// The engine is one per process: this registers the answer delegate through UIManager and starts the pool
    /// once, as MainWindow does, and keeps the answers in arrival order. Tests that use it share the "engine"
    /// collection, so they don't run in parallel.
    /// </summary>
    static class Engine
    {
        // The engine stand-in's phone entry (stubs/DradeLor): confirms a QR session for a user.
        [DllImport("DradeLor.dll")]
        public static extern int dconfirmQRSession(string sessionId, string user);

        private static readonly BlockingCollection<Tuple<uint, string>> answers = new BlockingCollection<Tuple<uint, string>>();
        private static readonly UIManager uiManager;

        static Engine()
        {
            uiManager = new UIManager(new SynchronousUIDelegate((msg, param) => answers.Add(Tuple.Create(msg, param))));
            EBEvent.createThreadPool();
        }

        /// <summary>
        /// Writes the accounts file with one account and drops what earlier tests left.
        /// </summary>
        public static void Prepare(string user, string password)
        {
            File.WriteAllText("accounts.txt", user + "\t" + Md5(password) + "\t2030.01.01\n");
            File.Delete("release.txt");
            File.Delete("rememberpwd.txt");
            Tuple<uint, string> stale;
            while (answers.TryTake(out stale)) { }
        }

        /// <summary>
        /// The next answer, skipping the OsVersion the pool sends when it starts.
        /// </summary>
        public static Tuple<uint, string> Next(uint expected)
        {
            Tuple<uint, string> answer;
            do
                Assert.True(answers.TryTake(out answer, 10000), "no answer from the engine");
            while (answer.Item1 == (uint)BWMsg.BW_SET_OSVERSION);
            Assert.Equal(expected, answer.Item1);
            return answer;
        }

        public static void Raise(uint msg, object bean)
        {
            new EBEvent().raiseEvent(msg, JSON.stringify(bean));
        }

        /// <summary>
        /// Lower-case MD5 hex, as the panels send passwords.
        /// </summary>
        public static string Md5(string password)
        {
            StringBuilder hex = new StringBuilder();
            foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password)))
                hex.Append(b.ToString("x2"));
            return hex.ToString();
        }
    }

    [CollectionDefinition("engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
