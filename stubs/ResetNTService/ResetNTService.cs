// Stand-in for the reset NT service: the Windows service that changes and unlocks domain accounts
// for the reset service. It listens on 127.0.0.1 at the port it is given, takes the request that
// Service.ResetPassword sends (flags, login ID and new password), changes or unlocks the account in
// its own account file, and answers in the SERVICE_RESULT layout: Status 0 when done, else a
// PasswordResetResult code. A new password must meet the password complexity that the console
// stores (passwordPolicy.aspx) in the registry, read anew on each change.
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
using Microsoft.Win32;

namespace ResetNTService
{
    public static class Program
    {
        private const int UNLOCK_ACCOUNT_ONLY = 0x1;
        private const int TEMP_PASSWORD_ONLY = 0x2;
        private const int ACCEPTED = 0, REJECTED_HISTORY = 2, REJECTED_POLICY_SIZE = 3, REJECTED_POLICY_OTHER = 4;
        private const int TEMP_PASSWORD_CHARS = 128;
        private const string POLICY_KEY = @"SOFTWARE\Dorvinor\SSPR\SSPRService\PasswordPolicy";
        private const string CHARSET_KEY = @"SOFTWARE\Dorvinor\SSPR\SSPRService\DefaultCharSet";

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
                    int nPolicy = (nFlags & TEMP_PASSWORD_ONLY) != 0 ? ACCEPTED : CheckPolicy(strPassword);
                    if (nPolicy != ACCEPTED)
                        return nPolicy;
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

        /// <summary>
        /// Checks a password against the stored policy: its length, each character used at most
        /// NUMRPTMAX + 1 times, letters only of the cases that ALPHA allows, and, where digits or
        /// special characters are allowed, their counts and whether they may start or end it.
        /// With no policy stored, every password is accepted.
        /// </summary>
        public static int CheckPolicy(string strPassword)
        {
            using (RegistryKey oPolicy = Registry.LocalMachine.OpenSubKey(POLICY_KEY))
            using (RegistryKey oCharSet = Registry.LocalMachine.OpenSubKey(CHARSET_KEY))
            {
                if (Value(oPolicy, "SIZEMIN").Length == 0)
                    return ACCEPTED;
                if (strPassword.Length < Number(oPolicy, "SIZEMIN", 0) || strPassword.Length > Number(oPolicy, "SIZE", int.MaxValue))
                    return REJECTED_POLICY_SIZE;
                string strAlpha = Value(oPolicy, "ALPHA");
                foreach (char c in strPassword)
                {
                    if (strPassword.Split(c).Length - 2 > Number(oPolicy, "NUMRPTMAX", int.MaxValue - 1))
                        return REJECTED_POLICY_OTHER;
                    if ((char.IsUpper(c) && !strAlpha.Contains("U")) || (char.IsLower(c) && !strAlpha.Contains("L")))
                        return REJECTED_POLICY_OTHER;
                }
                string strSpecial = Value(oCharSet, "SPECIALCHAR");
                if ((Value(oPolicy, "NUMERIC") == "1" && !MeetsGroup(strPassword, char.IsDigit, oPolicy, "NUM")) ||
                    (Value(oPolicy, "SCHARS") == "1" && !MeetsGroup(strPassword, c => strSpecial.IndexOf(c) >= 0, oPolicy, "SCHAR")))
                    return REJECTED_POLICY_OTHER;
                return ACCEPTED;
            }
        }

        /// <summary>
        /// Whether the characters of a group occur between <prefix>SIZEMIN and <prefix>SIZE times,
        /// and start or end the password only where <prefix>FLAGFIRST and <prefix>FLAGLAST allow it.
        /// </summary>
        private static bool MeetsGroup(string strPassword, Predicate<char> oInGroup, RegistryKey oPolicy, string strPrefix)
        {
            int nCount = 0;
            foreach (char c in strPassword)
                if (oInGroup(c))
                    nCount++;
            return nCount >= Number(oPolicy, strPrefix + "SIZEMIN", 0) && nCount <= Number(oPolicy, strPrefix + "SIZE", int.MaxValue) &&
                !(oInGroup(strPassword[0]) && Value(oPolicy, strPrefix + "FLAGFIRST") == "0") &&
                !(oInGroup(strPassword[strPassword.Length - 1]) && Value(oPolicy, strPrefix + "FLAGLAST") == "0");
        }

        private static string Value(RegistryKey oKey, string strName)
        {
            return oKey == null ? string.Empty : Convert.ToString(oKey.GetValue(strName));
        }

        private static int Number(RegistryKey oKey, string strName, int nDefault)
        {
            int n;
            return int.TryParse(Value(oKey, strName), out n) ? n : nDefault;
        }

        private static string NewPassword()
        {
            byte[] arrBytes = new byte[9];
            RandomNumberGenerator.Create().GetBytes(arrBytes);
            return Convert.ToBase64String(arrBytes).Replace('+', 'x').Replace('/', 'y');
        }
    }
}
