// The library example: does the host's part for the engine's .NET side (002_Json). It registers a UIManager
// that prints each answer with its MessageCode, starts the pool, and sends requests as JSON text, the way the
// UI's beans serialise: a login with a wrong password, one with the right password of the account it writes
// into the accounts file, and a QR login session that it polls, confirms through the phone entry and polls again.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using DradeLor;

class Program
{
    // The engine stand-in's phone entry (stubs/DradeLor): confirms a QR session for a user.
    [DllImport("DradeLor.dll")]
    static extern int dconfirmQRSession(string sessionId, string user);

    static readonly BlockingCollection<Tuple<MessageCode, string>> answers = new BlockingCollection<Tuple<MessageCode, string>>();

    static void Main()
    {
        File.WriteAllText("accounts.txt", "demo\t" + Md5("secret123") + "\t" + DateTime.Today.AddDays(30).ToString("yyyy.MM.dd") + "\n");

        var ui = new UIManager((msg, param) =>
        {
            Console.WriteLine((MessageCode)msg + ": " + param);
            answers.Add(Tuple.Create((MessageCode)msg, param));
        });
        EBEvent.createThreadPool();
        WaitFor(MessageCode.OsVersion);

        Send(MessageCode.UserLogin, "{\"msg\":" + (int)MessageCode.UserLogin + ",\"username\":\"demo\",\"pwd\":\"" + Md5("wrong-pwd") + "\"}");
        WaitFor(MessageCode.LogError);
        Send(MessageCode.UserLogin, "{\"msg\":" + (int)MessageCode.UserLogin + ",\"username\":\"demo\",\"pwd\":\"" + Md5("secret123") + "\"}");
        WaitFor(MessageCode.UserLogin);

        Send(MessageCode.GetQRCode, "{\"msg\":" + (int)MessageCode.GetQRCode + "}");
        string sessionId = Regex.Match(WaitFor(MessageCode.GetQRCode), "\"sessionId\":\"([^\"]*)\"").Groups[1].Value;
        string poll = "{\"msg\":" + (int)MessageCode.GetUserStatus + ",\"sessionId\":\"" + sessionId + "\"}";
        Send(MessageCode.GetUserStatus, poll);
        WaitFor(MessageCode.GetUserFailer);
        Console.WriteLine("phone confirms session " + sessionId + ": " + (dconfirmQRSession(sessionId, "demo") == 0 ? "ok" : "refused"));
        Send(MessageCode.GetUserStatus, poll);
        WaitFor(MessageCode.GetUserStatus);
        GC.KeepAlive(ui);
    }

    static void Send(MessageCode code, string json)
    {
        Console.WriteLine("> " + code + " " + json);
        new EBEvent().raiseEvent((uint)code, json);
    }

    // Waits for the answer under code, passing over any other.
    static string WaitFor(MessageCode code)
    {
        while (true)
        {
            Tuple<MessageCode, string> answer;
            if (!answers.TryTake(out answer, 10000))
                throw new TimeoutException("no " + code + " answer");
            if (answer.Item1 == code)
                return answer.Item2;
        }
    }

    static string Md5(string text)
    {
        var hex = new StringBuilder();
        foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text)))
            hex.Append(b.ToString("x2"));
        return hex.ToString();
    }
}
