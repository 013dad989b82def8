/*
 * Defines the entry type stored in the alarm code table, and a wrapper that reads and writes a
 * list of those entries as XML through XmlSerializer. The wrapper's Load hands back what it read
 * through its out parameter and leaves its own instance alone. Save writes the instance it is
 * called on, and exceptions from either method reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Phoenix.Data
{
    public class Config_AdmCid_Library
    {
        public string Code { get; set; }
        public string Section { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create each entry while
        /// reading. These empty strings stay for any field the XML omits.
        /// </summary>
        public Config_AdmCid_Library()
        {
            Code = "";
            Section = "";
            Description = "";
        }

        /// <summary>
        /// Leaves Section as "".
        /// </summary>
        public Config_AdmCid_Library(string code, string description)
        {
            Code = code;
            Section = "";
            Description = description;
        }

        public Config_AdmCid_Library(string code, string section, string description)
        {
            Code = code;
            Section = section;
            Description = description;
        }
    }

    [Serializable()]
    public class Config_AdmCid_File
    {
        public List<Config_AdmCid_Library> AdmCid_Library { get; set; }

        public Config_AdmCid_File()
        {
            // The list starts empty so callers can add to it at once without a null check.
            AdmCid_Library = new List<Config_AdmCid_Library>();
        }

        /// <summary>
        /// Throws if the file cannot be opened or the XML does not match this type. cfg stays null
        /// only when deserializing returns null.
        /// </summary>
        public void Load(string path, out Config_AdmCid_File cfg)
        {
            cfg = null;

            //Open the serializer
            XmlSerializer ser = new XmlSerializer(typeof(Config_AdmCid_File));

            //Open the file to serialize
            using (TextReader reader = new StreamReader(path))
            {
                //Deserialize
                Config_AdmCid_File _theseSettings = (Config_AdmCid_File)ser.Deserialize(reader);

                //Check to make sure the file isn't null
                if (_theseSettings != null)
                {
                    //Set settings to what was imported
                    cfg = _theseSettings;
                }

                reader.Close();
                reader.Dispose();
            }
        }

        /// <summary>
        /// StreamWriter creates the file, or replaces an existing one at path.
        /// </summary>
        public void Save(string path)
        {
            //Open the serializer
            XmlSerializer ser = new XmlSerializer(typeof(Config_AdmCid_File));

            //Open the file to serialize
            using (TextWriter writer = new StreamWriter(path))
            {
                //Serialize
                ser.Serialize(writer, this);
                writer.Flush();
                writer.Close();
                writer.Dispose();
            }
        }
    }
}
