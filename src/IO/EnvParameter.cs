/*
 * Loads and saves one settings object as XML at a single file path, which is either EnvInfo.xml in
 * the working directory or a path given by the caller, and can be changed later through FilePath.
 * ReadFile and WriteFile both build an XmlSerializer from the runtime type of the object passed in
 * and both use Encoding.Default. A file is therefore read back by passing an instance of the type
 * that wrote it. Reading swallows every failure, while writing lets failures reach the caller.
 */
using System.Text;
using System;
using System.IO;
using System.Xml.Serialization;

using ObreRen.Security;

namespace ObreRen.IO
{
    // -----------------------------------------------
    //	環境パラメータクラス
    // -----------------------------------------------
    public class EnvParameter
    {
        private string s_FilePath;

        // --------------------------------
        //	カレント ファイル
        // --------------------------------
        public EnvParameter() {
            // The working directory is read once here, so a later change of the working directory
            // does not move the file.
            string currentDir = System.IO.Directory.GetCurrentDirectory();
            s_FilePath = System.IO.Path.Combine(currentDir, "EnvInfo.xml");
        }

        // --------------------------------
        //	ファイル指定
        // --------------------------------
        public EnvParameter(string FileName)
        {
            s_FilePath = FileName;
        }

        public string FilePath
        {
            set { s_FilePath = value; }
            get { return s_FilePath; }
        }

        /// <summary>
        /// Returns the deserialized object, or EnvParm itself when the file is missing or anything
        /// throws, such as malformed XML. Callers must use the return value, because the variable
        /// they passed in is not replaced.
        /// </summary>
        public object ReadFile(object EnvParm)
        {
            System.IO.StreamReader reader = null;
            try
            {
                if (File.Exists(s_FilePath))
                {
                    reader = new System.IO.StreamReader(s_FilePath,
                            System.Text.Encoding.Default);
                    XmlSerializer xs = new XmlSerializer(EnvParm.GetType());
                    System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                    // A DTD in the file makes XmlReader throw, and that throw lands in the catch
                    // below. External resources are not resolved.
                    settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(reader, settings))
                    {
                        EnvParm = xs.Deserialize(xmlReader);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // The StreamReader is closed here rather than by the using block, because
                // XmlReader.Create leaves the underlying TextReader open by default.
                if (reader != null) reader.Close(); //<-- こちらに書こう
            }
            return EnvParm;
        }

        public void WriteFile(object EnvParm)
        {
            System.IO.StreamWriter writer = null;
            try
            {
                // append is false, so an existing file is overwritten. Exceptions reach the caller
                // after the finally block has closed the writer.
                writer = new System.IO.StreamWriter(s_FilePath, false,
                        System.Text.Encoding.Default);
                XmlSerializer xs = new XmlSerializer(EnvParm.GetType());
                xs.Serialize(writer, EnvParm);
            }
            finally
            {
                if (writer != null) writer.Close(); //<-- こちらに書こう
            }
        }
    }

}
