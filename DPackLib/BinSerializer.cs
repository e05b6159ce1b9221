/*
 * Writes a DataPackEventArgs to a file as XML with XmlSerializer and reads it back. Both methods
 * swallow every exception, so a failure shows up only as a null result from the read.
 */
using System.IO;
using System.Xml.Serialization;

namespace DPackLib
{
    public class BinSerializer
    {
        public void SerializeData(DataPackEventArgs data, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataPackEventArgs));
            try
            {
                // FileMode.Create replaces any existing file at path.
                using (FileStream fs = new FileStream(path, FileMode.Create))
                {
                    serializer.Serialize(fs, data);
                }
            }
            catch
            {
            }
        }

        public DataPackEventArgs DeSerializeData(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DataPackEventArgs));
            DataPackEventArgs desData = null;
            try
            {
                // OpenOrCreate creates a missing file as empty; deserializing it then throws, and
                // the read returns null.
                using (FileStream fs = new FileStream(path, FileMode.OpenOrCreate))
                {
                    desData = (DataPackEventArgs)serializer.Deserialize(fs);
                }
            }
            catch
            {
            }
            return desData;
        }

    }
}
