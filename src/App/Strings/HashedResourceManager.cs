/*
 * Two resource managers replace the resource file name their base class builds for a culture with
 * a decimal string hashed from that name. Both use one shared static hash method.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.ComponentModel;

namespace App.Strings
{
    class HashedResourceManager : ResourceManager
    {
        protected override string GetResourceFileName(
          CultureInfo culture
        )
        {
            return ComputeHashedFileName(base.GetResourceFileName(culture));
        }
        static internal string ComputeHashedFileName(string resourceFileName)
        {
            char[] chArray = resourceFileName.ToCharArray();
            uint result = 0;
            for (int i = 0; i < chArray.Length; i++)
            {
                result ^= chArray[i];
                // Rotates right by one bit, moving the low bit into bit 31; for "A" (65) the
                // result becomes 32 | 0x80000000 = 2147483680.
                result = (result >> 1) | ((result & 1) << 31);
            }
            return result.ToString();
        }
        public HashedResourceManager(
          string baseName,
          Assembly assembly
        ) : base(baseName, assembly)
        {
            return;
        }
    }

    class HashedComponentResourceManager : ComponentResourceManager
    {
        protected override string GetResourceFileName(
          CultureInfo culture
        )
        {
            // Reuses the same hash, so both managers turn a given base file name into the same
            // hashed name.
            return HashedResourceManager.ComputeHashedFileName(base.GetResourceFileName(culture));
        }
        public HashedComponentResourceManager(
          Type type
        ) : base(type)
        {
            return;
        }
    }
}
