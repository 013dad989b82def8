/*
 * Keeps a list of Config_SiaDcs_Library entries and converts the whole object to and from an XML
 * file with XmlSerializer. Save writes the current instance to the given path. Load reads a file
 * and hands the result back through its out parameter rather than filling the instance it is
 * called on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Phoenix.IOMsg;

namespace Phoenix.Data
{
    [Serializable]
    public class Config_SiaDcs_File
    {
        public List<Config_SiaDcs_Library> SiaDcs_Library { get; set; }

        public Config_SiaDcs_File()
        {
            // Starting with an empty list lets callers add entries right away without a null
            // check.
            SiaDcs_Library = new List<Config_SiaDcs_Library>();
        }

        public void Load(string path, out Config_SiaDcs_File cfg)
        {
            // cfg stays null when the file's root does not deserialize to this type, while parse
            // errors from Deserialize propagate as exceptions.
            cfg = null;
            var ser = new XmlSerializer(typeof(Config_SiaDcs_File));
            using (var reader = new StreamReader(path))
            {
                var se = ser.Deserialize(reader) as Config_SiaDcs_File;
                if (se != null)
                {
                    cfg = se;
                }
                reader.Close();
                reader.Dispose();
            }
        }

        public void Save(string path)
        {
            var ser = new XmlSerializer(typeof(Config_SiaDcs_File));
            // StreamWriter creates the file or overwrites an existing one.
            using (TextWriter writer = new StreamWriter(path))
            {
                ser.Serialize(writer, this);
                writer.Flush();
                writer.Close();
                writer.Dispose();
            }
        }

    }
}
