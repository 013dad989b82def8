/*
 * Holds a complete parameter set as fixed-size arrays and converts it to and from two forms: a
 * flat little-endian byte image, and a BinaryFormatter file. Create sizes every array from
 * MyConst, and those sizes fix the byte layout. ToByteArray writes the fields in one order through
 * AddValues, and FromByteArray must read them back in exactly the same order through GetValues
 * into a new instance. The rows of f801_VOC always start at offset 0x800, whatever precedes them.
 * Load deserializes through MyDeserializationBinder, which admits only MyParams and four array
 * types, then CheckNewParams replaces null fields and fills empty event codes.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Phoenix.Forms.SerialLink;

namespace Phoenix.Data
{
    /// <summary>
    /// The attribute lets BinaryFormatter persist the instance in Save and Load; the byte image
    /// produced by ToByteArray does not depend on it.
    /// </summary>
    [Serializable]
    public class MyParams
    {
        /// <summary>
        /// Single values are kept as one-element arrays, so every field, scalar or not, goes
        /// through the same AddValues and GetValues overloads; a ushort[1] takes 2 bytes in the
        /// image and a uint[1] takes 4.
        /// </summary>
        public ushort[] f000_ChecksumValid { get; set; }
        public uint[] f000_Checksum { get; set; }

        /// <summary>
        /// Jagged byte fields hold one fixed-length row per entry, written row by row; text rows
        /// are NUL-padded ASCII handled by StringToBytes and BytesToString.
        /// </summary>
        public byte[][] f001_Server { get; set; }
        public ushort[] f002_PortaRemota { get; set; }
        public ushort[] f003_PortaLocale { get; set; }
        public byte[][] f004_TelCentrale { get; set; }

        public ushort[] f101_Lan_Enabled { get; set; }
        public ushort[] f102_Lan_Dhcp_Enabled { get; set; }
        public ushort[] f103_Lan_Dns_Default { get; set; }
        public byte[] f104_Lan_LocalIP { get; set; }
        public byte[] f105_Lan_Netmask { get; set; }
        public byte[] f106_Lan_Gateway { get; set; }
        public byte[] f107_Lan_ServerDNS1 { get; set; }
        public byte[] f108_Lan_ServerDNS2 { get; set; }
        public ushort[] f109_Lan_TxRetries { get; set; }
        public ushort[] f110_Lan_TxWaitAck { get; set; }

        public ushort[] f201_Mod_Enabled { get; set; }
        public ushort[] f202_Mod_DatiGprs { get; set; }
        public ushort[] f203_Mod_SmsUtenti { get; set; }
        public ushort[] f204_Mod_MsgVocali { get; set; }
        public byte[] f205_Mod_SimPin { get; set; }
        public ushort[] f206_Mod_OpMode { get; set; }
        public ushort[] f207_Mod_MccMnc { get; set; }
        public byte[] f208_Mod_Apn { get; set; }
        public byte[] f209_Mod_ApnUser { get; set; }
        public byte[] f210_Mod_ApnPasw { get; set; }
        public ushort[] f211_Mod_TxRetries { get; set; }
        public ushort[] f212_Mod_TxWaitAck { get; set; }
        public byte[][] f213_Mod_NTel { get; set; }

        public ushort[] f301_Protocollo { get; set; }
        public ushort[] f302_Server_Mode { get; set; }
        public ushort[] f303_Send_Ping_Sec { get; set; }
        public ushort[] f304_Send_Test_Min { get; set; }
        public ushort[] f305_Time_Conn_Min { get; set; }
        public ushort[] f310_AePsx_ACCT { get; set; }
        public ushort[] f320_SiaIp_Crypto { get; set; }
        public ushort[] f321_SiaIp_TcpUdp { get; set; }
        public byte[] f322_SiaIp_ACCT { get; set; }
        public byte[] f323_SiaIp_Lpref { get; set; }
        public byte[] f324_SiaIp_Rrcvr { get; set; }
        public byte[] f325_SiaIp_AesKey { get; set; }

        public ushort[] f401_ITipo { get; set; }
        public ushort[] f402_IFlag { get; set; }
        public ushort[] f403_ITOn { get; set; }
        public ushort[] f404_ITOff { get; set; }
        public ushort[] f407_IAdcH { get; set; }
        public ushort[] f408_IAdcM { get; set; }
        public ushort[] f409_IAdcL { get; set; }
        public ushort[] f410_ITamper { get; set; }
        public ushort[] f410_ISabotaggio { get; set; }
        public ushort[] f410_IChecksum { get; set; }
        public ushort[] f411_IAlarm { get; set; }
        public ushort[] f412_IFault { get; set; }
        public ushort[] f413_IBypass { get; set; }

        public ushort[] f421_OTipo { get; set; }
        public ushort[] f422_OFlag { get; set; }
        public ushort[] f423_OTOn { get; set; }
        public ushort[] f424_OAlarmAck { get; set; }
        public ushort[] f425_OTxFault { get; set; }
        public ushort[] f426_OHwFault { get; set; }
        public ushort[] f427_OSabotaggio { get; set; }

        public byte[] f501_EImpianto { get; set; }
        public byte[][] f502_ECCid { get; set; }
        public byte[][] f503_EDcsI { get; set; }
        public byte[][] f504_EDcsR { get; set; }
        public ushort[] f505_EFlagSMS { get; set; }
        public ushort[] f506_EFlagVOC { get; set; }
        public ushort[] f507_EFlagCEN { get; set; }
        public byte[] f508_EInsorgenza { get; set; }
        public byte[] f509_ERipristino { get; set; }
        public byte[] f510_EMenuVocali { get; set; }
        public ushort[] f511_TManutenzione_Min { get; set; }
        public ushort[] f512_IManutenzione { get; set; }
        public ushort[] f513_OManutenzione { get; set; }
        public ushort[] f514_OAlarm { get; set; }
        public ushort[] f515_OFault { get; set; }

        public byte[][] f801_VOC { get; set; }

        /// <summary>
        /// Every array is allocated here, so a newly built instance has no null field and can be
        /// passed straight to ToByteArray.
        /// </summary>
        public MyParams()
        {
            Create();
        }

        /// <summary>
        /// The length given to each array here is the number of bytes, or of 2- or 4-byte values,
        /// that the field takes in the image; changing one shifts the offset of every later field
        /// before 0x800 and breaks images produced before the change.
        /// </summary>
        private void Create()
        {
            f000_ChecksumValid = new ushort[1];
            f000_Checksum = new uint[1];

            // Each row is allocated separately because a jagged array starts with null rows, and
            // AddValues would throw NullReferenceException on them.
            f001_Server = new byte[MyConst.NUM_SERVER][];
            for (int i = 0; i < MyConst.NUM_SERVER; i++)
            {
                f001_Server[i] = new byte[MyConst.MAX_SERVER_LEN];
            }
            f002_PortaRemota = new ushort[MyConst.NUM_SERVER];
            f003_PortaLocale = new ushort[MyConst.NUM_SERVER];
            f004_TelCentrale = new byte[MyConst.NUM_SERVER][];
            for (int i = 0; i < MyConst.NUM_SERVER; i++)
            {
                f004_TelCentrale[i] = new byte[MyConst.MAX_NUMTEL_LEN];
            }
            f101_Lan_Enabled = new ushort[1];
            f102_Lan_Dhcp_Enabled = new ushort[1];
            f103_Lan_Dns_Default = new ushort[1];
            f104_Lan_LocalIP = new byte[MyConst.MAX_IPADDR_LEN];
            f105_Lan_Netmask = new byte[MyConst.MAX_IPADDR_LEN];
            f106_Lan_Gateway = new byte[MyConst.MAX_IPADDR_LEN];
            f107_Lan_ServerDNS1 = new byte[MyConst.MAX_IPADDR_LEN];
            f108_Lan_ServerDNS2 = new byte[MyConst.MAX_IPADDR_LEN];
            f109_Lan_TxRetries = new ushort[1];
            f110_Lan_TxWaitAck = new ushort[1];
            f201_Mod_Enabled = new ushort[1];
            f202_Mod_DatiGprs = new ushort[1];
            f203_Mod_SmsUtenti = new ushort[1];
            f204_Mod_MsgVocali = new ushort[1];
            f205_Mod_SimPin = new byte[MyConst.MAX_SIM_PIN_LEN];
            f206_Mod_OpMode = new ushort[1];
            f207_Mod_MccMnc = new ushort[MyConst.NUM_MCCMNC];
            f208_Mod_Apn = new byte[MyConst.MAX_APN_LEN];
            f209_Mod_ApnUser = new byte[MyConst.MAX_APN_USER_LEN];
            f210_Mod_ApnPasw = new byte[MyConst.MAX_APN_PASW_LEN];
            f211_Mod_TxRetries = new ushort[1];
            f212_Mod_TxWaitAck = new ushort[1];
            f213_Mod_NTel = new byte[MyConst.NUM_UTENTI][];
            for (int i = 0; i < MyConst.NUM_UTENTI; i++)
            {
                f213_Mod_NTel[i] = new byte[MyConst.MAX_NUMTEL_LEN];
            }
            f301_Protocollo = new ushort[1];
            f302_Server_Mode = new ushort[1];
            f303_Send_Ping_Sec = new ushort[1];
            f304_Send_Test_Min = new ushort[1];
            f305_Time_Conn_Min = new ushort[1];
            f310_AePsx_ACCT = new ushort[1];
            f320_SiaIp_Crypto = new ushort[1];
            f321_SiaIp_TcpUdp = new ushort[1];
            f322_SiaIp_ACCT = new byte[MyConst.MAX_SIAIP_ACCT_LEN];
            f323_SiaIp_Lpref = new byte[MyConst.MAX_SIAIP_PREF_LEN];
            f324_SiaIp_Rrcvr = new byte[MyConst.MAX_SIAIP_PREF_LEN];
            // Fixed at 32 bytes rather than taken from MyConst, so this field always takes 32
            // bytes in the image.
            f325_SiaIp_AesKey = new byte[32];
            f401_ITipo = new ushort[MyConst.NUM_INGRESSI];
            f402_IFlag = new ushort[MyConst.NUM_INGRESSI];
            f403_ITOn = new ushort[MyConst.NUM_INGRESSI];
            f404_ITOff = new ushort[MyConst.NUM_INGRESSI];
            f407_IAdcH = new ushort[MyConst.NUM_INGRESSI];
            f408_IAdcM = new ushort[MyConst.NUM_INGRESSI];
            f409_IAdcL = new ushort[MyConst.NUM_INGRESSI];
            f410_ITamper = new ushort[1];
            f410_ISabotaggio = new ushort[1];
            f410_IChecksum = new ushort[1];
            f411_IAlarm = new ushort[1];
            f412_IFault = new ushort[1];
            f413_IBypass = new ushort[1];
            f421_OTipo = new ushort[MyConst.NUM_USCITE];
            f422_OFlag = new ushort[MyConst.NUM_USCITE];
            f423_OTOn = new ushort[MyConst.NUM_USCITE];
            f424_OAlarmAck = new ushort[1];
            f425_OTxFault = new ushort[1];
            f426_OHwFault = new ushort[1];
            f427_OSabotaggio = new ushort[1];
            f501_EImpianto = new byte[MyConst.MAX_IMPIANTO_LEN];
            f502_ECCid = new byte[MyConst.NUM_EVENTI][];
            f503_EDcsI = new byte[MyConst.NUM_EVENTI][];
            f504_EDcsR = new byte[MyConst.NUM_EVENTI][];
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                // Four bytes per event code: StringToBytes keeps the last byte as NUL, so each
                // code holds at most 3 characters, such as "466".
                f502_ECCid[i] = new byte[4];
                f503_EDcsI[i] = new byte[4];
                f504_EDcsR[i] = new byte[4];
            }
            f505_EFlagSMS = new ushort[MyConst.NUM_EVENTI];
            f506_EFlagVOC = new ushort[MyConst.NUM_EVENTI];
            f507_EFlagCEN = new ushort[MyConst.NUM_EVENTI];
            f508_EInsorgenza = new byte[MyConst.MAX_INSORGENZA_LEN];
            f509_ERipristino = new byte[MyConst.MAX_RIPRISTINO_LEN];
            f510_EMenuVocali = new byte[MyConst.MAX_MENUVOCALI_LEN];
            f511_TManutenzione_Min = new ushort[1];
            f512_IManutenzione = new ushort[1];
            f513_OManutenzione = new ushort[1];
            f514_OAlarm = new ushort[1];
            f515_OFault = new ushort[1];
            // These rows go to the separate region that starts at 0x800 in the image, so their
            // total size, NUM_EVENTI times MAX_MSG_LEN, has to fit in the 4096 bytes from 2048 to
            // 6144.
            f801_VOC = new byte[MyConst.NUM_EVENTI][];
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                f801_VOC[i] = new byte[MyConst.MAX_MSG_LEN];
            }
        }
        public void InitDefaults()
        {

        }
        /// <summary>
        /// Serializes the parameters, then for each candidate size walks the image in blocks of
        /// that size, stopping the scan of a block at its first nonzero byte. The image is 6144
        /// bytes, a multiple of 16, 32, 64 and 128, so idx + j never runs past the end; for
        /// example, 16-byte blocks give 384 steps. The value returned is the one held in blockSize
        /// when the outer loop ends.
        /// </summary>
        public int BestBlockSize()
        {
            int blockSize = 128;
            int[] sizes = { 16, 32, 64, 128 };
            int[] empty = new int[sizes.Length];

            byte[] tx = ToByteArray(this);
            for (int i = 0; i < sizes.Length; i++)
            {
                blockSize = sizes[i];
                for (int idx = 0; idx < tx.Length;)
                {
                    for (int j = 0; j < blockSize; j++)
                    {
                        if (tx[idx + j] != 0)
                        {
                            empty[i]++;
                            break;
                        }
                    }
                    idx += blockSize;
                }
            }
            return blockSize;
        }
        /// <summary>
        /// Must run on any instance that did not come from the constructor, such as one
        /// deserialized by Load, before ToByteArray, because AddValues iterates each field with
        /// foreach and throws on a null array.
        /// </summary>
        public void CheckNewParams()
        {
            // Nuovi parametri v3.00, verifica se vuoti.
            if (f511_TManutenzione_Min == null) { f511_TManutenzione_Min = new ushort[1]; }
            if (f512_IManutenzione == null) { f512_IManutenzione = new ushort[1]; }
            if (f513_OManutenzione == null) { f513_OManutenzione = new ushort[1]; }
            if (f514_OAlarm == null) { f514_OAlarm = new ushort[1]; }
            if (f515_OFault == null) { f515_OFault = new ushort[1]; }

            // Default eventi
            int evento = (int)EEvento.Manutenzione;
            // With a 4-byte row, "466" is stored as '4','6','6',0, which exactly fills the row.
            if (string.IsNullOrEmpty(BytesToString(f502_ECCid[evento]))) { StringToBytes("466", f502_ECCid[evento]); }
            if (string.IsNullOrEmpty(BytesToString(f503_EDcsI[evento]))) { StringToBytes("TS", f503_EDcsI[evento]); }
            if (string.IsNullOrEmpty(BytesToString(f504_EDcsR[evento]))) { StringToBytes("TE", f504_EDcsR[evento]); }
        }
        /// <summary>
        /// Builds a zero-filled 6144-byte image, so any byte not written stays 0. Each AddValues
        /// call returns the next free offset, which feeds the next call. The order of calls here is
        /// the wire layout and must match FromByteArray call for call. If the fields before 0x800
        /// grow past 2048 bytes, the rows of f801_VOC overwrite their tail. If anything is written
        /// past byte 6144, the call throws IndexOutOfRangeException.
        /// </summary>
        public byte[] ToByteArray(MyParams p)
        {
            byte[] buffer = new byte[6144];
            int indx = 0;

            // The 2-byte flag sits at offset 0 and the 4-byte checksum at offsets 2 to 5, so the
            // server rows begin at offset 6.
            indx = AddValues(ref buffer, indx, f000_ChecksumValid);
            indx = AddValues(ref buffer, indx, f000_Checksum);

            for (int i = 0; i < MyConst.NUM_SERVER; i++)
            {
                // Each server row is written in full, including its NUL padding, so every row
                // takes exactly MAX_SERVER_LEN bytes.
                indx = AddValues(ref buffer, indx, f001_Server[i]);
            }
            indx = AddValues(ref buffer, indx, f002_PortaRemota);
            indx = AddValues(ref buffer, indx, f003_PortaLocale);
            for (int i = 0; i < MyConst.NUM_SERVER; i++)
            {
                indx = AddValues(ref buffer, indx, f004_TelCentrale[i]);
            }
            indx = AddValues(ref buffer, indx, f101_Lan_Enabled);
            indx = AddValues(ref buffer, indx, f102_Lan_Dhcp_Enabled);
            indx = AddValues(ref buffer, indx, f103_Lan_Dns_Default);
            indx = AddValues(ref buffer, indx, f104_Lan_LocalIP);
            indx = AddValues(ref buffer, indx, f105_Lan_Netmask);
            indx = AddValues(ref buffer, indx, f106_Lan_Gateway);
            indx = AddValues(ref buffer, indx, f107_Lan_ServerDNS1);
            indx = AddValues(ref buffer, indx, f108_Lan_ServerDNS2);
            indx = AddValues(ref buffer, indx, f109_Lan_TxRetries);
            indx = AddValues(ref buffer, indx, f110_Lan_TxWaitAck);

            indx = AddValues(ref buffer, indx, f201_Mod_Enabled);
            indx = AddValues(ref buffer, indx, f202_Mod_DatiGprs);
            indx = AddValues(ref buffer, indx, f203_Mod_SmsUtenti);
            indx = AddValues(ref buffer, indx, f204_Mod_MsgVocali);
            indx = AddValues(ref buffer, indx, f205_Mod_SimPin);
            indx = AddValues(ref buffer, indx, f206_Mod_OpMode);
            indx = AddValues(ref buffer, indx, f207_Mod_MccMnc);
            indx = AddValues(ref buffer, indx, f208_Mod_Apn);
            indx = AddValues(ref buffer, indx, f209_Mod_ApnUser);
            indx = AddValues(ref buffer, indx, f210_Mod_ApnPasw);
            indx = AddValues(ref buffer, indx, f211_Mod_TxRetries);
            indx = AddValues(ref buffer, indx, f212_Mod_TxWaitAck);
            for (int i = 0; i < MyConst.NUM_UTENTI; i++)
            {
                indx = AddValues(ref buffer, indx, f213_Mod_NTel[i]);
            }

            indx = AddValues(ref buffer, indx, f301_Protocollo);
            indx = AddValues(ref buffer, indx, f302_Server_Mode);
            indx = AddValues(ref buffer, indx, f303_Send_Ping_Sec);
            indx = AddValues(ref buffer, indx, f304_Send_Test_Min);
            indx = AddValues(ref buffer, indx, f305_Time_Conn_Min);
            indx = AddValues(ref buffer, indx, f310_AePsx_ACCT);
            indx = AddValues(ref buffer, indx, f320_SiaIp_Crypto);
            indx = AddValues(ref buffer, indx, f321_SiaIp_TcpUdp);
            indx = AddValues(ref buffer, indx, f322_SiaIp_ACCT);
            indx = AddValues(ref buffer, indx, f323_SiaIp_Lpref);
            indx = AddValues(ref buffer, indx, f324_SiaIp_Rrcvr);
            indx = AddValues(ref buffer, indx, f325_SiaIp_AesKey);

            indx = AddValues(ref buffer, indx, f401_ITipo);
            indx = AddValues(ref buffer, indx, f402_IFlag);
            indx = AddValues(ref buffer, indx, f403_ITOn);
            indx = AddValues(ref buffer, indx, f404_ITOff);
            indx = AddValues(ref buffer, indx, f407_IAdcH);
            indx = AddValues(ref buffer, indx, f408_IAdcM);
            indx = AddValues(ref buffer, indx, f409_IAdcL);
            indx = AddValues(ref buffer, indx, f410_ITamper);
            indx = AddValues(ref buffer, indx, f410_ISabotaggio);
            indx = AddValues(ref buffer, indx, f410_IChecksum);
            indx = AddValues(ref buffer, indx, f411_IAlarm);
            indx = AddValues(ref buffer, indx, f412_IFault);
            indx = AddValues(ref buffer, indx, f413_IBypass);

            indx = AddValues(ref buffer, indx, f421_OTipo);
            indx = AddValues(ref buffer, indx, f422_OFlag);
            indx = AddValues(ref buffer, indx, f423_OTOn);
            indx = AddValues(ref buffer, indx, f424_OAlarmAck);
            indx = AddValues(ref buffer, indx, f425_OTxFault);
            indx = AddValues(ref buffer, indx, f426_OHwFault);
            indx = AddValues(ref buffer, indx, f427_OSabotaggio);

            indx = AddValues(ref buffer, indx, f501_EImpianto);
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = AddValues(ref buffer, indx, f502_ECCid[i]);
            }
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = AddValues(ref buffer, indx, f503_EDcsI[i]);
            }
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = AddValues(ref buffer, indx, f504_EDcsR[i]);
            }
            indx = AddValues(ref buffer, indx, f505_EFlagSMS);
            indx = AddValues(ref buffer, indx, f506_EFlagVOC);
            indx = AddValues(ref buffer, indx, f507_EFlagCEN);
            indx = AddValues(ref buffer, indx, f508_EInsorgenza);
            indx = AddValues(ref buffer, indx, f509_ERipristino);
            indx = AddValues(ref buffer, indx, f510_EMenuVocali);
            indx = AddValues(ref buffer, indx, f511_TManutenzione_Min);
            indx = AddValues(ref buffer, indx, f512_IManutenzione);
            indx = AddValues(ref buffer, indx, f513_OManutenzione);
            indx = AddValues(ref buffer, indx, f514_OAlarm);
            indx = AddValues(ref buffer, indx, f515_OFault);
            // Starting over at 0x800 (2048) puts the first byte of f801_VOC at a fixed offset
            // however long the fields above are; bytes between the end of f515_OFault and 2048
            // stay zero.
            indx = 0x800;
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = AddValues(ref buffer, indx, f801_VOC[i]);
            }

            // The buffer starts at 6144, which is 3 × 2048, so this branch is not taken at that
            // size. For a length that is not a multiple of 2048, adding 2048 and then clearing the
            // low 11 bits rounds up: 5000 + 2048 = 7048, and 7048 & ~2047 = 6144. Array.Resize
            // pads the new bytes with zeros.
            if ((buffer.Length % 2048) != 0)
            {
                //Resize buffer to next multiple of 2048.
                int newSize = buffer.Length + 2048;
                newSize &= ~(2048 - 1);
                Array.Resize(ref buffer, newSize);
            }

            return buffer;
        }
        /// <summary>
        /// Reads an image laid out by ToByteArray into a new instance and returns it; this instance
        /// is not changed. Each array of the new instance is filled to its full Create size, so
        /// buff has to reach at least the end of the f801_VOC region, or a read throws
        /// IndexOutOfRangeException. Unlike Load, this does not call CheckNewParams.
        /// </summary>
        public MyParams FromByteArray(byte[] buff)
        {
            MyParams p = new MyParams();
            int indx = 0;

            // Starts the new object from empty arrays; this instance is not touched.
            p.Create();

            // Offsets advance exactly as in ToByteArray: 2 bytes, then 4, then the server rows
            // from offset 6.
            indx = GetValues(ref buff, indx, p.f000_ChecksumValid);
            indx = GetValues(ref buff, indx, p.f000_Checksum);

            for (int i = 0; i < MyConst.NUM_SERVER; i++)
            {
                indx = GetValues(ref buff, indx, p.f001_Server[i]);
            }
            indx = GetValues(ref buff, indx, p.f002_PortaRemota);
            indx = GetValues(ref buff, indx, p.f003_PortaLocale);
            for (int i = 0; i < MyConst.NUM_SERVER; i++)
            {
                indx = GetValues(ref buff, indx, p.f004_TelCentrale[i]);
            }
            indx = GetValues(ref buff, indx, p.f101_Lan_Enabled);
            indx = GetValues(ref buff, indx, p.f102_Lan_Dhcp_Enabled);
            indx = GetValues(ref buff, indx, p.f103_Lan_Dns_Default);
            indx = GetValues(ref buff, indx, p.f104_Lan_LocalIP);
            indx = GetValues(ref buff, indx, p.f105_Lan_Netmask);
            indx = GetValues(ref buff, indx, p.f106_Lan_Gateway);
            indx = GetValues(ref buff, indx, p.f107_Lan_ServerDNS1);
            indx = GetValues(ref buff, indx, p.f108_Lan_ServerDNS2);
            indx = GetValues(ref buff, indx, p.f109_Lan_TxRetries);
            indx = GetValues(ref buff, indx, p.f110_Lan_TxWaitAck);

            indx = GetValues(ref buff, indx, p.f201_Mod_Enabled);
            indx = GetValues(ref buff, indx, p.f202_Mod_DatiGprs);
            indx = GetValues(ref buff, indx, p.f203_Mod_SmsUtenti);
            indx = GetValues(ref buff, indx, p.f204_Mod_MsgVocali);
            indx = GetValues(ref buff, indx, p.f205_Mod_SimPin);
            indx = GetValues(ref buff, indx, p.f206_Mod_OpMode);
            indx = GetValues(ref buff, indx, p.f207_Mod_MccMnc);
            indx = GetValues(ref buff, indx, p.f208_Mod_Apn);
            indx = GetValues(ref buff, indx, p.f209_Mod_ApnUser);
            indx = GetValues(ref buff, indx, p.f210_Mod_ApnPasw);
            indx = GetValues(ref buff, indx, p.f211_Mod_TxRetries);
            indx = GetValues(ref buff, indx, p.f212_Mod_TxWaitAck);
            for (int i = 0; i < MyConst.NUM_UTENTI; i++)
            {
                indx = GetValues(ref buff, indx, p.f213_Mod_NTel[i]);
            }

            indx = GetValues(ref buff, indx, p.f301_Protocollo);
            indx = GetValues(ref buff, indx, p.f302_Server_Mode);
            indx = GetValues(ref buff, indx, p.f303_Send_Ping_Sec);
            indx = GetValues(ref buff, indx, p.f304_Send_Test_Min);
            indx = GetValues(ref buff, indx, p.f305_Time_Conn_Min);
            indx = GetValues(ref buff, indx, p.f310_AePsx_ACCT);
            indx = GetValues(ref buff, indx, p.f320_SiaIp_Crypto);
            indx = GetValues(ref buff, indx, p.f321_SiaIp_TcpUdp);
            indx = GetValues(ref buff, indx, p.f322_SiaIp_ACCT);
            indx = GetValues(ref buff, indx, p.f323_SiaIp_Lpref);
            indx = GetValues(ref buff, indx, p.f324_SiaIp_Rrcvr);
            indx = GetValues(ref buff, indx, p.f325_SiaIp_AesKey);

            indx = GetValues(ref buff, indx, p.f401_ITipo);
            indx = GetValues(ref buff, indx, p.f402_IFlag);
            indx = GetValues(ref buff, indx, p.f403_ITOn);
            indx = GetValues(ref buff, indx, p.f404_ITOff);
            indx = GetValues(ref buff, indx, p.f407_IAdcH);
            indx = GetValues(ref buff, indx, p.f408_IAdcM);
            indx = GetValues(ref buff, indx, p.f409_IAdcL);
            indx = GetValues(ref buff, indx, p.f410_ITamper);
            indx = GetValues(ref buff, indx, p.f410_ISabotaggio);
            indx = GetValues(ref buff, indx, p.f410_IChecksum);
            indx = GetValues(ref buff, indx, p.f411_IAlarm);
            indx = GetValues(ref buff, indx, p.f412_IFault);
            indx = GetValues(ref buff, indx, p.f413_IBypass);

            indx = GetValues(ref buff, indx, p.f421_OTipo);
            indx = GetValues(ref buff, indx, p.f422_OFlag);
            indx = GetValues(ref buff, indx, p.f423_OTOn);
            indx = GetValues(ref buff, indx, p.f424_OAlarmAck);
            indx = GetValues(ref buff, indx, p.f425_OTxFault);
            indx = GetValues(ref buff, indx, p.f426_OHwFault);
            indx = GetValues(ref buff, indx, p.f427_OSabotaggio);

            indx = GetValues(ref buff, indx, p.f501_EImpianto);
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = GetValues(ref buff, indx, p.f502_ECCid[i]);
            }
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = GetValues(ref buff, indx, p.f503_EDcsI[i]);
            }
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = GetValues(ref buff, indx, p.f504_EDcsR[i]);
            }
            indx = GetValues(ref buff, indx, p.f505_EFlagSMS);
            indx = GetValues(ref buff, indx, p.f506_EFlagVOC);
            indx = GetValues(ref buff, indx, p.f507_EFlagCEN);
            indx = GetValues(ref buff, indx, p.f508_EInsorgenza);
            indx = GetValues(ref buff, indx, p.f509_ERipristino);
            indx = GetValues(ref buff, indx, p.f510_EMenuVocali);
            indx = GetValues(ref buff, indx, p.f511_TManutenzione_Min);
            indx = GetValues(ref buff, indx, p.f512_IManutenzione);
            indx = GetValues(ref buff, indx, p.f513_OManutenzione);
            indx = GetValues(ref buff, indx, p.f514_OAlarm);
            indx = GetValues(ref buff, indx, p.f515_OFault);

            // Matches the jump to 0x800 in ToByteArray; reading continues there however many bytes
            // the fields above took.
            indx = 0x800;
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                indx = GetValues(ref buff, indx, p.f801_VOC[i]);
            }

            return p;
        }
        /// <summary>
        /// Decodes every byte except the last as ASCII, then trims trailing NUL characters only, so
        /// {'T','S',0,0} gives "TS" and a row of zeros gives "". A NUL in the middle stays in the
        /// string. On an empty array the count becomes -1, and GetString throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string BytesToString(byte[] param)
        {
            string ascii = Encoding.ASCII.GetString(param, 0, param.Length - 1).TrimEnd('\0');
            return ascii;
        }
        /// <summary>
        /// Writes at most param.Length - 1 bytes, so the last byte is always left as a NUL
        /// terminator; a longer value is cut, and "12345" into a 4-byte row is stored as
        /// '1','2','3',0. Characters outside ASCII are encoded by Encoding.ASCII as '?'.
        /// </summary>
        public void StringToBytes(string value, byte[] param)
        {
            byte[] ascii = Encoding.ASCII.GetBytes(value);
            int len = param.Length - 1;

            if (ascii.Length < len)
            {
                len = ascii.Length;
            }
            // Clearing the whole row first means a shorter value leaves no bytes from the previous
            // one; "TS" written over "466" gives 'T','S',0,0.
            Array.Clear(param, 0, param.Length);
            Array.Copy(ascii, param, len);
        }

        #region Private Functions

        /// <summary>
        /// Copies Values.Length bytes from buffer starting at indx and returns the offset just past
        /// them. The shift by 0 leaves the byte unchanged.
        /// </summary>
        private int GetValues(ref byte[] buffer, int indx, byte[] Values)
        {
            for (int i = 0; i < Values.Length; i++)
            {
                byte value = 0;
                value |= (byte)(buffer[indx++] << 0);
                Values[i] = value;
            }
            return indx;
        }
        /// <summary>
        /// Reads each value little-endian, low byte first: the bytes 0x34, 0x12 give 0x1234. Each
        /// value consumes 2 bytes.
        /// </summary>
        private int GetValues(ref byte[] buffer, int indx, ushort[] Values)
        {
            for (int i = 0; i < Values.Length; i++)
            {
                ushort value = 0;
                value |= (ushort)(buffer[indx++] << 0);
                value |= (ushort)(buffer[indx++] << 8);
                Values[i] = value;
            }
            return indx;
        }
        /// <summary>
        /// Reads each value little-endian over 4 bytes: 0x78, 0x56, 0x34, 0x12 give 0x12345678. A
        /// byte of 0x80 or more shifted by 24 gives a negative int, and the cast to uint keeps the
        /// same bit pattern.
        /// </summary>
        private int GetValues(ref byte[] buffer, int indx, uint[] Values)
        {
            for (int i = 0; i < Values.Length; i++)
            {
                uint value = 0;
                value |= (uint)(buffer[indx++] << 0);
                value |= (uint)(buffer[indx++] << 8);
                value |= (uint)(buffer[indx++] << 16);
                value |= (uint)(buffer[indx++] << 24);
                Values[i] = value;
            }
            return indx;
        }
        
        /// <summary>
        /// Writes each byte at indx and returns the next free offset, which the caller passes to
        /// the next call.
        /// </summary>
        private int AddValues(ref byte[] buffer, int indx, byte[] Values)
        {
            foreach (byte value in Values)
            {
                buffer[indx++] = (byte)(value >> 0);
            }
            return indx;
        }
        /// <summary>
        /// Writes low byte then high byte, the order GetValues reads back: 0x1234 becomes 0x34,
        /// 0x12.
        /// </summary>
        private int AddValues(ref byte[] buffer, int indx, ushort[] Values)
        {
            foreach (ushort value in Values)
            {
                buffer[indx++] = (byte)(value >> 0);
                buffer[indx++] = (byte)(value >> 8);
            }
            return indx;
        }
        /// <summary>
        /// Writes the four bytes from least to most significant, the order the uint GetValues
        /// overload reassembles.
        /// </summary>
        private int AddValues(ref byte[] buffer, int indx, uint[] Values)
        {
            foreach (uint value in Values)
            {
                buffer[indx++] = (byte)(value >> 0);
                buffer[indx++] = (byte)(value >> 8);
                buffer[indx++] = (byte)(value >> 16);
                buffer[indx++] = (byte)(value >> 24);
            }
            return indx;
        }

        #endregion

        #region File Functions

        /// <summary>
        /// Serializes into memory first and then copies the result to the file. Exceptions from
        /// opening the file are thrown to the caller, because the FileStream is created outside the
        /// try block. Only failures while serializing or writing are caught, and those return
        /// false.
        /// </summary>
        public bool Save(string path)
        {
            bool ok = true;
            MemoryStream stream = new MemoryStream();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate))
            {
                try
                {
                    binaryFormatter.Serialize(stream, this);
                    stream.WriteTo(fileStream);
                }
                catch (Exception)
                {
                    ok = false;
                }
                finally 
                {
                    fileStream.Close(); 
                }
            }
            return ok;
        }
        /// <summary>
        /// Returns a new instance read from the file, or null if deserialization or the cast fails;
        /// this instance is not changed. A file that does not exist or cannot be opened throws,
        /// since FileMode.Open is used outside the try block. A loaded object is passed through
        /// CheckNewParams before it is returned.
        /// </summary>
        public MyParams Load(string path)
        {
            MyParams obj;
            using (FileStream fileStream = new FileStream(path, FileMode.Open))
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                try
                {
                    fileStream.Seek(0, SeekOrigin.Begin);
                    // The binder has to be set before Deserialize so that every type named in the
                    // stream goes through MyDeserializationBinder.BindToType.
                    binaryFormatter.Binder = new MyDeserializationBinder();
                    obj = (MyParams)binaryFormatter.Deserialize(fileStream);
                    if (obj != null)
                    {
                        obj.CheckNewParams();
                    }
                    return obj;
                }
                catch 
                {
                    return null;
                }
                finally
                {
                    fileStream.Close();
                }
            }
        }

        #endregion 
    }

    /// <summary>
    /// Decides which types Load may create from the stream: MyParams and the four array types its
    /// fields use; any other name throws SerializationException, which Load turns into a null
    /// result.
    /// </summary>
    sealed class MyDeserializationBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The assembly name recorded in the stream is not used; the type name is always looked up
        /// in the executing assembly, so the file loads whatever assembly version wrote it, as long
        /// as the full type name still matches. Type.GetType returns null for a name it cannot
        /// find, and that name then falls through to the switch.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            String currentAssembly = System.Reflection.Assembly.GetExecutingAssembly().FullName;
            Type type = Type.GetType(String.Format("{0}, {1}", typeName, currentAssembly));
            if (type == typeof(MyParams))
            {
                return type;
            }
            switch (typeName)
            {
                // These names are resolved without an assembly, which finds the core library's
                // byte, ushort and uint array types.
                case "System.Byte[]":
                case "System.Byte[][]":
                case "System.UInt16[]":
                case "System.UInt32[]":
                    return Type.GetType(typeName);
            }
            throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
        }
    }
}
