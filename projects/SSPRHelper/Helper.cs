/*
 * Stores and checks secret answers as salted SHA-1 hashes, and adds two text helpers.
 * GetAnswerHash hashes the answer's UTF-16 text followed by a salt and returns Base64 of the hash,
 * then the salt. IsSameAnswer takes the salt from the tail of a stored value and rehashes, so the
 * two methods must agree on salt size and layout.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SSPRHelper
{
    /// <summary>
    /// Functions that help with both hashing strings per-spec via GetAnswerHash()
    /// and getting the same hash string per-spec via IsSameAnswer().
    /// </summary>
    public class Helper
    {
        private const int SALT_SIZE = 16;

        /// <summary>
        /// Hash an answer.
        /// </summary>
        public static string GetAnswerHash(string szAnswer)
        {
            return GetAnswerHash(szAnswer, null);
        }

        /// <summary>
        /// A null salt draws 16 fresh random bytes, so the same answer gives a different string
        /// each time; passing a stored salt reproduces a stored hash.
        /// </summary>
        public static string GetAnswerHash(string szAnswer, byte[] arrSalt)
        {
            StreamWriter sw = new StreamWriter(new System.IO.MemoryStream(), System.Text.Encoding.Unicode);
            sw.Write(szAnswer);
            sw.Flush();
            sw.BaseStream.Seek(0, SeekOrigin.Begin);

            byte[] salt;

            if (arrSalt == null)
            {
                RandomNumberGenerator rng = RandomNumberGenerator.Create();
                salt = new byte[SALT_SIZE];
                rng.GetBytes(salt);
            }
            else
            {
                salt = arrSalt;
            }
            
            byte[] answerBytes = new byte[sw.BaseStream.Length];

            SHA1 hashAlgorithm = SHA1.Create();
            // Only the first Length bytes are hashed, because GetBuffer can return an underlying
            // array larger than the data written.
            hashAlgorithm.TransformBlock(((MemoryStream)sw.BaseStream).GetBuffer(), 0, (int)sw.BaseStream.Length, answerBytes, 0);
            hashAlgorithm.TransformFinalBlock(salt, 0, salt.Length);

            byte[] sha = hashAlgorithm.Hash;

            // The result is 20 hash bytes followed by 16 salt bytes, 36 in all, which Base64
            // encodes as 48 characters.
            byte[] hashAndSalt = new byte[sha.Length+salt.Length];

            Array.Copy(sha, hashAndSalt, sha.Length);
            Array.Copy(salt, 0, hashAndSalt, sha.Length, salt.Length);

            return Convert.ToBase64String(hashAndSalt);
        }

        public static bool IsSameAnswer(string szAnswer, string szHash)
        {
            //Decode the hash with the embedded salt
            byte[] salt = Convert.FromBase64String(szHash);

            //Pull out the salt
            byte[] hashAndSalt = new byte[SALT_SIZE];
            // The salt is the last 16 bytes of the decoded value; input that is not Base64, or
            // that decodes to fewer than 16 bytes, throws.
            Array.Copy(salt, salt.Length - SALT_SIZE, hashAndSalt, 0, SALT_SIZE);

            string szNewHashedAnswer = GetAnswerHash(szAnswer, hashAndSalt);

            return szNewHashedAnswer == szHash;
        }

        /// <summary>
        /// Splits words at least nMaxWordLength long into hyphen-joined chunks; for example,
        /// "abcdefgh" with 3 becomes "abc-def-gh", while a word exactly 3 long comes back
        /// unchanged.
        /// </summary>
        public static string FormatQuestionText(string szQuestion, int nMaxWordLength)
        {
            string[] words = szQuestion.Split(new char[]{' '});
            for (int nWord = 0; nWord < words.Length; nWord++)
            {
                int nWordLength = words[nWord].Length;
                if (nWordLength >= nMaxWordLength)
                {
                    string sWord = "";
                    for (int ch = 0; ch < nWordLength; ch += nMaxWordLength)
                    {
                        int nChunk = ((ch + nMaxWordLength) >= nWordLength) ? (nWordLength - ch) : nMaxWordLength;
                        if (ch == 0)
                            sWord = words[nWord].Substring(ch, nChunk);
                        else
                            sWord = sWord + "-" + words[nWord].Substring(ch, nChunk);
                    }
                    words[nWord] = sWord;
                }
            }
            return string.Join(" ", words);
        }

        /// <summary>
        /// Any parse failure, including null, a value beyond Int32's range or text int.Parse
        /// rejects, is caught and reported as false.
        /// </summary>
        public static bool IsNumber(string szText)
        {
            try
            {
                int.Parse(szText);
                return true;
            }
            catch
            {
                return false;
            }
        }

    }

}
