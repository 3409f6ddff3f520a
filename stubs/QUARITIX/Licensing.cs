// Stand-in for the QUARITIX licence library, which can't be had here. Only the members the program
// calls. No key exists, so a licence never reads and the program stays the free edition.
using System;

namespace QUARITIX
{
    public enum ENUMLanguageList
    {
        Default,
        English,
        French,
        Spanish
    }

    public static class staticValues
    {
        public static ENUMLanguageList currentLanguage = ENUMLanguageList.Default;
    }

    public class GetComputerID
    {
        /// <summary>
        /// An identifier for this machine, made from what the runtime tells of it.
        /// </summary>
        public string getCPUID()
        {
            return (Environment.MachineName + "-" + Environment.ProcessorCount).ToUpperInvariant();
        }
    }

    public class ReadProtectedLicense
    {
        /// <summary>
        /// Refuses: the licence library's key is not here, so no licence file can be read.
        /// </summary>
        public string DecryptString(string content, int bitStrength, string key)
        {
            throw new System.Security.Cryptography.CryptographicException("No licence key is available.");
        }
    }

    public static class LicenseFileCrypto
    {
        /// <summary>
        /// Refuses, as ReadProtectedLicense does.
        /// </summary>
        public static string Decrypt(string content, string computerID)
        {
            throw new System.Security.Cryptography.CryptographicException("No licence key is available.");
        }
    }
}
