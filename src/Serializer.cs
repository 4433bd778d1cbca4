using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace DaneKolDoZestBlok
{
    public class Serializer
    {
        /// <summary>
        /// Serializes an object to an Xml file as per the supplied Xml filename.
        /// </summary>
        /// <param name="ObjectToSerialize">Object to be serialized</param>
        /// <param name="XmlFilename">Name and path of the serialized object</param>
        public static void SerializeObjectToXMLFile<T>(T ObjectToSerialize, string XmlFilename)
        {
            // Null or empty path does nothing and writes no file.
            if ((XmlFilename != null) && (XmlFilename != ""))
            {
                // If the Xml document has already been serialized once then overwrite it :
                if (File.Exists(XmlFilename)) File.Delete(XmlFilename);

                Stream CurStream = null;
                XmlSerializer Xml_Serializer = null;
                try
                {
                    // Create a FileStream to write with :
                    CurStream = File.OpenWrite(XmlFilename);
                    // Create an XmlSerializer instance (this can be allocated as a static to improve performance) :
                    Xml_Serializer = new XmlSerializer(typeof(T));
                    Xml_Serializer.Serialize(CurStream, ObjectToSerialize);
                    CurStream.Close();
                }
                finally // Make sure that the stream is closed no matter what.
                {
                    if (CurStream != null)
                        CurStream.Close();
                }
            }
        }


        /// <summary>
        /// Deserializes an Xml file to an object of a specified type.
        /// </summary>
        /// <param name="XmlFilename">Xml file to deserialize</param>
        /// <returns></returns>
        public static T DeserializeXMLFileToObject<T>(string XmlFilename)
        {
            // Returned when reading fails, so callers get null or default for a missing or bad
            // file instead of an exception.
            T ReturnObject = default(T);

            if (string.IsNullOrEmpty(XmlFilename))
                return default(T);

            StreamReader XmlStream = null;
            XmlSerializer Xml_Serializer = null;
            try
            {
                XmlStream = new StreamReader(XmlFilename);
                Xml_Serializer = new XmlSerializer(typeof(T));
                ReturnObject = (T)Xml_Serializer.Deserialize(XmlStream);
            }
            catch (Exception)
            {
            }
            finally // Make sure that we close the Stream no matter what.
            {
                if (XmlStream != null) XmlStream.Close();
            }
            return ReturnObject;
        }

        /// <summary>
        /// Unlike DeserializeXMLFileToObject, exceptions here reach the caller; input must not be null.
        /// </summary>
        public T Deserialize<T>(string input) where T : class
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        public string Serialize<T>(T ObjectToSerialize)
        {
            // Uses the runtime type, so a derived object is written with its own elements; a null
            // argument throws here.
            XmlSerializer xmlSerializer = new XmlSerializer(ObjectToSerialize.GetType());

            using (StringWriter textWriter = new StringWriter())
            {
                xmlSerializer.Serialize(textWriter, ObjectToSerialize);
                return textWriter.ToString();
            }
        }
    }
}
