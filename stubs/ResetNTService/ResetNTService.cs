// Stand-in for the reset NT service: the Windows service that changes and unlocks domain accounts
// for the reset service. It listens on 127.0.0.1 at the port it is given, takes the request that
// Service.ResetPassword sends (flags, login ID and new password), changes or unlocks the account in
// its own account file, and answers in the SERVICE_RESULT layout: Status 0 when done, else a
// PasswordResetResult code.
//
// Usage: mono ResetNTService.exe <port> <account file>
// Account file: one account a line, "name<TAB>password<TAB>locked" (locked is 1 or 0).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace ResetNTService
{
    public static class Program
    {
        private const int UNLOCK_ACCOUNT_ONLY = 0x1;
        private const int TEMP_PASSWORD_ONLY = 0x2;
        private const int ACCEPTED = 0, REJECTED_HISTORY = 2, REJECTED_POLICY_SIZE = 3, REJECTED_POLICY_OTHER = 4;
        private const int TEMP_PASSWORD_CHARS = 128;

        private static readonly object s_oLock = new object();
        private static string s_strAccountFile;

        public static void Main(string[] args)
        {
            s_strAccountFile = args[1];
            TcpListener oListener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            oListener.Start();
            Console.WriteLine("Reset NT service stand-in listening on 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient oClient = oListener.AcceptTcpClient();
                new Thread(delegate () { Serve(oClient); }).Start();
            }
        }

        private static void Serve(TcpClient oClient)
        {
            using (oClient)
            {
                try
                {
                    NetworkStream oStream = oClient.GetStream();
                    BinaryReader oReader = new BinaryReader(oStream, Encoding.Unicode);
                    int nFlags = oReader.ReadInt32();
                    string strName = new string(oReader.ReadChars(oReader.ReadInt32()));
                    string strPassword = new string(oReader.ReadChars(oReader.ReadInt32()));

                    string strTemp = string.Empty;
                    int nStatus = Apply(nFlags, strName, strPassword, ref strTemp);

                    BinaryWriter oWriter = new BinaryWriter(oStream, Encoding.Unicode);
                    oWriter.Write(nStatus);
                    oWriter.Write(strTemp.Length);
                    oWriter.Write(strTemp.PadRight(TEMP_PASSWORD_CHARS, '\0').ToCharArray());
                    oWriter.Flush();
                }
                catch (EndOfStreamException)
                {
                    // A caller that only checks whether the service answers closes at once.
                }
            }
        }

        /// <summary>
        /// Changes or unlocks the account in the account file and gives the status to answer.
        /// </summary>
        public static int Apply(int nFlags, string strName, string strPassword, ref string strTemp)
        {
            lock (s_oLock)
            {
                List<string[]> oAccounts = new List<string[]>();
                foreach (string strLine in File.ReadAllLines(s_strAccountFile))
                    if (strLine.Length > 0)
                        oAccounts.Add(strLine.Split('\t'));
                string[] oAccount = oAccounts.Find(a => string.Equals(a[0], strName, StringComparison.OrdinalIgnoreCase));
                if (oAccount == null)
                    return REJECTED_POLICY_OTHER;

                if ((nFlags & UNLOCK_ACCOUNT_ONLY) == 0)
                {
                    if ((nFlags & TEMP_PASSWORD_ONLY) != 0)
                        strPassword = strTemp = NewPassword();
                    if (strPassword.Length == 0)
                        return REJECTED_POLICY_SIZE;
                    if (strPassword == oAccount[1])
                        return REJECTED_HISTORY;
                    oAccount[1] = strPassword;
                }
                oAccount[2] = "0";

                List<string> oLines = new List<string>();
                foreach (string[] a in oAccounts)
                    oLines.Add(string.Join("\t", a));
                File.WriteAllLines(s_strAccountFile, oLines.ToArray());
                return ACCEPTED;
            }
        }

        private static string NewPassword()
        {
            byte[] arrBytes = new byte[9];
            RandomNumberGenerator.Create().GetBytes(arrBytes);
            return Convert.ToBase64String(arrBytes).Replace('+', 'x').Replace('/', 'y');
        }
    }
}
