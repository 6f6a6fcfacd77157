using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace bfbqf.Func
{
    public class Config
    {
        /// <summary>
        /// 读取XML文件; returns null when the file is missing or is not a T, and never throws,
        /// because the shared settings are loaded from a static field initializer.
        /// </summary>
        public static T XmlDeserialize<T>(string FileName) where T : class
        {
            try
            {
                using (FileStream stream = File.OpenRead(FileName))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 保存XML文件, as UTF-8 so Chinese text survives; errors are left to the caller.
        /// </summary>
        public static bool XmlSerialize<T>(string FileName, T obj)
        {
            using (StreamWriter writer = new StreamWriter(FileName, false, new UTF8Encoding(false)))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
            }

            return true;
        }
    }
}
