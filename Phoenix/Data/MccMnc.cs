/*
 * Keeps a table from integer codes to names, seeded with five fixed entries, and saves it to or
 * loads it from an XML file. Save copies the dictionary into a Config_MccMnc_File list, because
 * XmlSerializer cannot write a Dictionary, and Load reads that list back into a new dictionary.
 * Both return false instead of throwing when any step fails. MyConst gathers counts and maximum
 * lengths, some of which MyDatabase uses as loop bounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Phoenix.Data
{
    public class MyMccMnc
    {
        public Dictionary<int, string> MccMnc { get; set; }

        public MyMccMnc()
        {
            Default();
        }

        /// <summary>
        /// Replaces the table with a new dictionary, so any entries added or loaded earlier are
        /// dropped.
        /// </summary>
        public void Default()
        {
            MccMnc = new Dictionary<int, string>();
            MccMnc.Add(22201, "TIM");
            MccMnc.Add(22210, "VODAFONE");
            MccMnc.Add(22288, "WIND");
            MccMnc.Add(22250, "ILIAD");
            MccMnc.Add(22208, "FASTWEB");
        }

        public bool Save(string path)
        {
            try
            {
                Config_MccMnc_File cfg = new Config_MccMnc_File();
                foreach (var key_val in MccMnc)
                {
                    cfg.MccMnc_Library.Add(new Config_MccMnc_Library(key_val.Key, key_val.Value));
                }

                // Any I/O or serialization exception lands in the catch and is reported only as
                // false.
                cfg.Save(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Load(string path)
        {
            Config_MccMnc_File cfg;
            try
            {
                cfg = new Config_MccMnc_File();
                // Load sets its out parameter to null before reading, so cfg is null if
                // deserialization throws or yields null; in the null case the next access to cfg
                // throws, and that is caught too.
                cfg.Load(path, out cfg);
                //se c'è qualcosa carica...
                // Filled aside, so a repeated code leaves the previous table in place.
                var mccMnc = new Dictionary<int, string>();
                if (cfg.MccMnc_Library != null)
                {
                    foreach (Config_MccMnc_Library lib in cfg.MccMnc_Library)
                    {
                        // Add throws on a code that appears twice, and that ends the load with
                        // false.
                        mccMnc.Add(lib.Code, lib.Name);
                    }
                }
                MccMnc = mccMnc;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }


    public class Config_MccMnc_Library
    {
        public int Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create each entry while reading.
        /// </summary>
        public Config_MccMnc_Library() { Code = 0; Name = ""; }
        public Config_MccMnc_Library(int code, string name) { Code = code;  Name = name; }
    }

    [Serializable]
    public class Config_MccMnc_File
    {
        public List<Config_MccMnc_Library> MccMnc_Library { get; set; }

        //DEFAULT
        public Config_MccMnc_File()
        {
            MccMnc_Library = new List<Config_MccMnc_Library>();
        }

        /// <summary>
        /// The result goes to the out parameter, not to this instance; it stays null if the file
        /// deserializes to null, and exceptions from opening or parsing the file reach the caller.
        /// </summary>
        public void Load(string path, out Config_MccMnc_File cfg)
        {
            cfg = null;
            //XML deserialzer
            XmlSerializer reader = new XmlSerializer(typeof(Config_MccMnc_File));
            using (var sr = new StreamReader(path))
            {
                Config_MccMnc_File cfgRead = (Config_MccMnc_File)reader.Deserialize(sr);
                if (cfgRead != null) cfg = cfgRead;
                sr.Close(); sr.Dispose();
            }
        }

        public void Save(string path)
        {
            XmlSerializer writer = new XmlSerializer(typeof(Config_MccMnc_File));
            using (var sw = new StreamWriter(path))
            {
                writer.Serialize(sw, this);
                sw.Flush(); sw.Close();
                sw.Dispose();
            }
        }
    }
    /// <summary>
    /// These are static fields, not constants, so code can reassign them at run time.
    /// </summary>
    public static class MyConst
    {
        public static int NUM_SERVER = 2;
        public static int NUM_INGRESSI = 8;
        public static int NUM_USCITE = 8;
        public static int NUM_UTENTI = 8;
        public static int NUM_EVENTI = 64;
        public static int NUM_MCCMNC = 4;

        public static int MAX_SERVER_LEN = 48;
        public static int MAX_NUMTEL_LEN = 20;
        public static int MAX_IPADDR_LEN = 4;
        public static int MAX_IMPIANTO_LEN = 48;
        public static int MAX_INSORGENZA_LEN = 32;
        public static int MAX_RIPRISTINO_LEN = 32;
        public static int MAX_MENUVOCALI_LEN = 48;
        public static int MAX_SIM_PIN_LEN = 8;
        public static int MAX_APN_LEN = 48;
        public static int MAX_APN_USER_LEN = 16;
        public static int MAX_APN_PASW_LEN = 16;
        public static int MAX_SIAIP_ACCT_LEN = 8;
        public static int MAX_SIAIP_PREF_LEN = 6;
        public static int MAX_MSG_LEN = 64;
    }
}
