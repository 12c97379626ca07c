using System;
using System.IO;
using System.Xml.Serialization;

namespace DeraggerSoftware.Utilities
{
    /// <summary>
    /// Handling of Serializing intances of classes to and from XML files
    /// </summary>

    public static class FileSerializer
    {
        #region C.Fonctions
        /// <summary>
        /// This method will serialize the objectToSerialize parameter as the file named according to the filename param
        /// </summary>
        /// <param name="objectToSerialize"></param>
        public static void Serialize(string filename, object objectToSerialize, Type[] extraTypes)
        {
            // Validate input
            if (objectToSerialize == null)
            {
                // The text passed here becomes the parameter name of the exception, not its
                // message.
                throw new ArgumentNullException("objectToSerialize cannot be null");
            }

            Stream stream = null;
            try
            {
                // Create an xml serializer for the type of object to be serialized
                Type objectType = objectToSerialize.GetType();
                // The serializer uses the runtime type of the object; extraTypes must list any
                // derived types reachable through its members, or serialization throws.
                XmlSerializer serializer = new XmlSerializer(objectType, extraTypes);
                // StreamWriter creates or overwrites the file and writes UTF-8; disposing it
                // closes the file even when Serialize throws.
                using (StreamWriter swStream = new StreamWriter(filename))
                {
                    serializer.Serialize(swStream, objectToSerialize);
                }

            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// This method will deserialize the file named according to the fileName and return an instance of the type as
        /// the specified T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static T Deserialize<T>(string fileName, Type[] extraTypes)
        {
            // The serializer is built before the file name is checked, so an invalid T or
            // extraTypes fails first.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T), extraTypes);
            if (string.IsNullOrEmpty(fileName))
                throw new Exception("The file is empty or invalid !");
            // A missing file throws from StreamReader before the try, so it is not converted to
            // InvalidCastException.
            using (StreamReader sr = new StreamReader(fileName))
            {
                try
                {
                    return (T)xmlSerializer.Deserialize(sr);
                }
                catch
                {
                    // Every read or parse failure, including malformed XML, is reported as
                    // InvalidCastException and the inner exception is lost.
                    throw new InvalidCastException("Error while reading the content of the file !");
                }
            }
        }
        #endregion
    }
}
