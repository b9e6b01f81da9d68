// Stand-in for the maker's common library TelriVikCom (not available): its reversible encodings.
// NW (for the network) = Base64 of the UTF-8 bytes each XOR 0x5A;
// PARAM (for stored parameters) = uppercase hex of the UTF-8 bytes each XOR 0x3C.
using System;
using System.Text;

namespace TelriVikCom.Code
{
    public static class CodeCtrl
    {
        private const int FLG_NW = 1;
        private const int FLG_PARAM = 3;
        private static readonly Encoding Utf8 = new UTF8Encoding(false, true);

        /// <summary>Encodes (encrypt true) or decodes with the encoding named by flag. false on null or bad input (output null).</summary>
        public static bool CodeString(bool encrypt, int flag, string input, out string output)
        {
            output = null;
            if (input == null || (flag != FLG_NW && flag != FLG_PARAM)) return false;
            try
            {
                byte key = (byte)(flag == FLG_NW ? 0x5A : 0x3C);
                if (encrypt)
                {
                    byte[] bytes = Xor(Utf8.GetBytes(input), key);
                    output = flag == FLG_NW ? Convert.ToBase64String(bytes) : BitConverter.ToString(bytes).Replace("-", "");
                }
                else
                {
                    byte[] bytes = flag == FLG_NW ? Convert.FromBase64String(input) : FromHex(input);
                    if (bytes == null) return false;
                    output = Utf8.GetString(Xor(bytes, key));
                }
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>Decodes an NW-encoded value.</summary>
        public static bool DecryNW2Param(string nw, ref string plain)
        {
            string text;
            bool ok = CodeString(false, FLG_NW, nw, out text);
            plain = text;
            return ok;
        }

        /// <summary>Decodes a stored (PARAM-encoded) value and encodes it for the network.</summary>
        public static bool EncryParam2NW(string stored, string iniKey, ref string nw)
        {
            string plain, text = null;
            bool ok = CodeString(false, FLG_PARAM, stored, out plain) && CodeString(true, FLG_NW, plain, out text);
            nw = text;
            return ok;
        }

        private static byte[] Xor(byte[] bytes, byte key)
        {
            for (int i = 0; i < bytes.Length; i++) bytes[i] ^= key;
            return bytes;
        }

        private static byte[] FromHex(string hex)
        {
            if (hex.Length % 2 != 0) return null;
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                if (!Uri.IsHexDigit(hex[2 * i]) || !Uri.IsHexDigit(hex[2 * i + 1])) return null;
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            }
            return bytes;
        }
    }
}
