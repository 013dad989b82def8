/*
 * Finds and decodes a firmware image header in a buffer of hex-file data, which stores two bytes
 * per address unit, and then checks the code checksum. The constructor does all the work. It finds
 * the header by testing block starts for the boot or application key, reads the fields through the
 * address-unit helpers, and runs CheckCrc over the code blocks the header names. SignatureId ends
 * as FW_BOOT or FW_APPL only when a known signature is read and its checksum matches. Every other
 * outcome, including any exception, leaves it UNDEFINED.
 */
using System;

namespace Phoenix.Data
{
    public class AppSignature
    {
        public const uint PH_BOOT_SIGNATURE     = 0x6F42744F;
        public const uint PH_APPL_SIGNATURE     = 0x70416C50;

        public const uint HD_HEAD_LENGTH        = 0x30;
        public const uint HD_OFFS_SIGNATURE     = 0x0;
        public const uint HD_OFFS_CODECHECKSUM  = 0x4;
        public const uint HD_OFFS_CODELENGTH    = 0x8;
        public const uint HD_OFFS_ENTRYPOINT    = 0xC;
        public const uint HD_OFFS_CODESTARTBLOCK = 0xE;
        public const uint HD_OFFS_CODEUSEDBLOCKS = 0x10;
        public const uint HD_OFFS_PARASTARTBLOCK = 0x12;
        public const uint HD_OFFS_PARAUSEDBLOCKS = 0x14;
        public const uint HD_OFFS_VERSIONSTR    = 0x20;

        /// <summary>
        /// Address unit of the header; the byte index is twice this value. When no block start
        /// holds the key, it keeps the masked first word.
        /// </summary>
        public uint Offs;
        /// <summary>
        /// The caller's array itself, not a copy.
        /// </summary>
        byte[] _ihexData;

        public SignatureID SignatureId { get; internal set; }
        
        public uint Signature { get; internal set; }                        // signature (fw type identifier)
        public uint CodeCheckSum { get; internal set; }                     // code check sum
        public uint CodeLength { get; internal set; }                       // code length

        public ushort EntryPoint { get; internal set; }                     // Code entry point

        public ushort CodeStartBlock { get; internal set; }                 // Code Area start block
        public ushort CodeUsedBlocks { get; internal set; }                 // Code Area used blocks

        public ushort ParaStartBlock { get; internal set; }                 // Parameters Area start block
        public ushort ParaUsedBlocks { get; internal set; }                 // Parameters Area used blocks

        public ushort Unused1 { get; internal set; }
        public ushort Unused2 { get; internal set; }
        public ushort Unused3 { get; internal set; }
        public ushort Unused4 { get; internal set; }
        public ushort Unused5 { get; internal set; }

        public string VersionStr { get; internal set; }                     // version Str descripton

        public uint CodeMinAddr { get; internal set; }
        public uint CodeMaxAddr { get; internal set; }

        public AppSignature(ref byte[] ihexData, SignatureID id)
        {
            _ihexData = ihexData;

            try
            {
                // Read Offset from int file
                Offs = GetUInt16(ref ihexData, 0x00);
                // Clears the low 11 bits so the fallback offset is a multiple of 0x800; e.g. a
                // first word of 0x1234 gives 0x1000.
                Offs &= 0xFFFFF800;      // align to block address

                SignatureId = SignatureID.UNDEFINED;

                uint key;

                // Any other id returns here, leaving the header properties at their defaults and
                // VersionStr null.
                if (id == SignatureID.FW_APPL)
                    key = AppSignature.PH_APPL_SIGNATURE;
                else if (id == SignatureID.FW_BOOT)
                    key = AppSignature.PH_BOOT_SIGNATURE;
                else return;

                // Checks for the key at the start of each 0x800-unit block and stops at the first
                // match; the buffer holds 2 bytes per unit.
                for (uint iOffs = 0; iOffs < ihexData.Length / 2; iOffs += 0x800)
                {
                    // Example: a 0x3000-byte buffer gives Length/2 = 0x1800, so units 0, 0x800 and
                    // 0x1000 are tested.
                    if (GetUInt32(ref _ihexData, iOffs) == key)
                    {
                        Offs = iOffs;
                        break;
                    }
                }

                // Fields are read even when no key matched, from the fallback offset. A 32-bit
                // field such as CodeCheckSum at unit 4 takes bytes 8–9 and 12–13 past the header's
                // byte base.
                Signature = GetUInt32(ref _ihexData, Offs + HD_OFFS_SIGNATURE);
                CodeCheckSum = GetUInt32(ref _ihexData, Offs + HD_OFFS_CODECHECKSUM);
                CodeLength = GetUInt32(ref _ihexData, Offs + HD_OFFS_CODELENGTH);
                EntryPoint = GetUInt16(ref _ihexData, Offs + AppSignature.HD_OFFS_ENTRYPOINT);

                CodeStartBlock = GetUInt16(ref _ihexData, Offs + AppSignature.HD_OFFS_CODESTARTBLOCK);
                CodeUsedBlocks = GetUInt16(ref _ihexData, Offs + HD_OFFS_CODEUSEDBLOCKS);

                ParaStartBlock = GetUInt16(ref _ihexData, Offs + HD_OFFS_PARASTARTBLOCK);
                ParaUsedBlocks = GetUInt16(ref _ihexData, Offs + HD_OFFS_PARAUSEDBLOCKS);

                // The kind comes from the signature actually read, so a request for FW_APPL can
                // end as FW_BOOT.
                if (Signature == PH_BOOT_SIGNATURE || Signature == PH_APPL_SIGNATURE)
                {
                    if (Signature == PH_BOOT_SIGNATURE)
                        SignatureId = SignatureID.FW_BOOT;
                    else SignatureId = SignatureID.FW_APPL;

                    ParaStartBlock = GetUInt16(ref _ihexData, Offs + HD_OFFS_PARASTARTBLOCK);
                    ParaUsedBlocks = GetUInt16(ref _ihexData, Offs + HD_OFFS_PARAUSEDBLOCKS);
                    VersionStr = GetString(ref _ihexData, Offs + HD_OFFS_VERSIONSTR, 16);

                    // Test if checksum is correct
                    if (!CheckCrc(ref _ihexData, Offs))
                    {
                        // CheckCrc relies on CodeStartBlock and CodeUsedBlocks read above. On a
                        // mismatch only the kind is reset, and the header fields and VersionStr
                        // stay filled in.
                        SignatureId = SignatureID.UNDEFINED;
                    }
                }
                else
                {
                    // The header fields other than the parameter area keep what was read.
                    SignatureId = SignatureID.UNDEFINED;

                    ParaStartBlock = 0;
                    ParaUsedBlocks = 0;
                    VersionStr = "";
                }
            }
            catch (Exception ex)
            {
                // E.g. an index past the end of a short buffer; fields set before the throw keep
                // their values.
                SignatureId = SignatureID.UNDEFINED;

                ParaStartBlock = 0;
                ParaUsedBlocks = 0;
                VersionStr = "";
            }
        }

        /// <summary>
        /// Chains one running CRC over the code area. The start block is hashed from byte 72 and
        /// each following block from byte 0, each call passing 3072, and the result is compared
        /// with CodeCheckSum. E.g. start block 4 with 3 used blocks hashes blocks 4, 5 and 6. With
        /// 0 or 1 used blocks, only the start block is hashed.
        /// </summary>
        bool CheckCrc(ref byte[] buff, uint offs)
        {
            uint crc = 0;

            byte[] block = Pic.GetPicBlock(ref buff, CodeStartBlock);

            int index = 72;
            crc = Crc.Crc32_HalfByte(ref block, index, 3072, crc);
            
            for (int i = CodeStartBlock + 1; i < CodeStartBlock + CodeUsedBlocks; i++)
            {
                block = Pic.GetPicBlock(ref buff, (ushort)i);
                crc = Crc.Crc32_HalfByte(ref block, 0, 3072, crc);
            }

            if (crc != CodeCheckSum)
                return false;

            return true;
        }

        /// <summary>
        /// Takes two bytes per unit, then skips two. For 16 characters at unit 0x20 it reads bytes
        /// 0x40–0x41, 0x44–0x45 and so on up to 0x5C–0x5D. Each byte becomes one char, and NULs at
        /// either end are trimmed.
        /// </summary>
        string GetString(ref byte[] buff, uint offs, int length)
        {
            var c = new char[length];

            offs*=2;

            for (int i = 0; i < length; i++)
            {
                // salta indirizzi pari
                if (i > 0 && (i % 2) == 0)
                    offs+=2;

                c[i] = (char)buff[offs++];
            }

            var s = new string(c);

            return s.Trim('\0');
        }

        /// <summary>
        /// Little-endian value from bytes 2*offs and 2*offs+1.
        /// </summary>
        ushort GetUInt16(ref byte[] buff, uint offs)
        {
            // Datasheet memory addressing
            offs *= 2;

            return (ushort)(buff[offs] | buff[offs + 1] << 8);
        }

        void SetUInt16(ref byte[] buff, uint offs, ushort value)
        {
            // Datasheet memory addressing
            offs *= 2;

            buff[offs] = (byte)value;
            buff[offs + 1] = (byte)(value >> 8);
        }

        /// <summary>
        /// Low half from bytes 2*offs and 2*offs+1, high half from 2*offs+4 and 2*offs+5, so the
        /// value occupies units offs and offs+2.
        /// </summary>
        uint GetUInt32(ref byte[] buff, uint offs)
        {
            // Datasheet memory addressing
            offs *= 2;

            int val = buff[offs] | buff[offs + 1] << 8;

            // Datasheet memory addressing
            offs += 2;

            return (uint)val | ((uint)buff[offs + 2] << 16) | ((uint)buff[offs + 3] << 24);
        }

        /// <summary>
        /// Same layout as GetUInt32; bytes 2*offs+2 and 2*offs+3 are left untouched.
        /// </summary>
        void SetUInt32(ref byte[] buff, uint offs, uint value)
        {
            // Datasheet memory addressing
            offs *= 2;

            buff[offs] = (byte)value;
            buff[offs + 1] = (byte)(value >> 8);

            // saltiamo uno spazio perchè nel datasheet viene numerato
            // anche l'indirizzo fisico per forzato alla parola
            // quindi lo saltiamo, spezzando la linearità
            offs += 2;

            buff[offs + 2] = (byte)(value >> 16);
            buff[offs + 3] = (byte)(value >> 24);
        }

    }
}
