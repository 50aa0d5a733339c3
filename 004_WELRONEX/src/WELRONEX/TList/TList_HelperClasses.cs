using System;
using System.Runtime.Serialization;
using Microsoft.VisualC;

namespace WELRONEX.TList
{
    #region Serialization Header and Binder

    /// <summary>
    /// Exposes version information and types to the serialization service.
    /// </summary>
    internal class AssemblyVersionBinder : SerializationBinder
    {
        /// <summary>
        /// Implements BindToType method of the SerializationBinder
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            //Note that since we are serializing/deserializing the full name of the 
            //assembly (with version, culture and public key token) is serialized for us

            return Type.GetType(typeName);
        }
    }

    /// <summary>
    /// Exposes version information and types to the serialization service.
    /// </summary>
    [Serializable]
    internal class GCPropertiesHeader
    {
        #region Member properties

        /// <summary>
        /// Gets the number of serialized grid cell property layers
        /// </summary>
        public int PropCount
        {
            get { return m_lPropCount; }
        }

        /// <summary>
        /// Gets the TList major product version of the serializing party
        /// </summary>
        public int MajorVersion
        {
            get { return m_lMajorVersion; }
        }

        /// <summary>
        /// Gets the TList minor product version of the serializing party
        /// </summary>
        public int MinorVersion
        {
            get { return m_lMinorVersion; }
        }

        /// <summary>
        /// Gets the TList build version of the serializing party
        /// </summary>
        public int BuildVersion
        {
            get { return m_lBuildVersion; }
        }

        /// <summary>
        /// Gets the TList revision version of the serializing party
        /// </summary>
        public int RevisionVersion
        {
            // Backed by m_lRevisionsVersion and stored under the key "RevisionsVersion".
            get { return m_lRevisionsVersion; }
        }

        #endregion

        #region Member variables declarations

        /// <summary>
        /// Defines the major product version
        /// </summary>
        private Int32 m_lMajorVersion;

        /// <summary>
        /// Defines the minor product version
        /// </summary>
        private Int32 m_lMinorVersion;

        /// <summary>
        /// Defines the build version
        /// </summary>
        private Int32 m_lBuildVersion;

        /// <summary>
        /// Defines the revision version
        /// </summary>
        private Int32 m_lRevisionsVersion;

        /// <summary>
        /// the number of serialized grid cell property layers
        /// </summary>
        private Int32 m_lPropCount;

        #endregion

        #region Construction

        /// <summary>
        /// This is the deserializing constructor. Its keys must match the ones written in
        /// GetObjectData, including "RevisionsVersion" with its trailing s. The signature is read
        /// but neither kept nor compared, so only the version fields and the property count
        /// survive.
        /// </summary>
        protected GCPropertiesHeader(SerializationInfo pInfo, StreamingContext Context)
        {
            pInfo.GetValue("HeaderSignature", typeof(Byte[]));
            m_lMajorVersion = pInfo.GetInt32("MajorVersion");
            m_lMinorVersion = pInfo.GetInt32("MinorVersion");
            m_lBuildVersion = pInfo.GetInt32("BuildVersion");
            m_lRevisionsVersion = pInfo.GetInt32("RevisionsVersion");
            m_lPropCount = pInfo.GetInt32("PropertiesCount");
        }

        public GCPropertiesHeader(int lPropCount)
        {
            m_lMajorVersion = 4;
            m_lMinorVersion = 2;
            m_lBuildVersion = 2;
            m_lRevisionsVersion = 1;
            m_lPropCount = lPropCount;
        }

        #endregion

        #region ISerializable Members

        protected virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
        {
            // A fixed 16-byte signature is written ahead of the version fields. Each position
            // holds one ASCII character, and the trailing positions are padded with spaces.
            Byte[] Header = new Byte[16];

            Header[0] = (Byte)'T';
            Header[1] = (Byte)'L';
            Header[2] = (Byte)'i';
            Header[3] = (Byte)'s';
            Header[4] = (Byte)'t';
            Header[5] = (Byte)'W';
            Header[6] = (Byte)'i';
            Header[7] = (Byte)'n';
            Header[8] = (Byte)' ';
            Header[9] = (Byte)'2';
            Header[10] = (Byte)'0';
            Header[11] = (Byte)'0';
            Header[12] = (Byte)'2';
            Header[13] = (Byte)' ';
            Header[14] = (Byte)' ';
            Header[15] = (Byte)' ';

            // SerializationInfo throws if the same name is added twice, so each key must appear
            // only once.
            pInfo.AddValue("HeaderSignature", Header);
            pInfo.AddValue("MajorVersion", m_lMajorVersion);
            pInfo.AddValue("MinorVersion", m_lMinorVersion);
            pInfo.AddValue("BuildVersion", m_lBuildVersion);
            pInfo.AddValue("RevisionsVersion", m_lRevisionsVersion);
            pInfo.AddValue("PropertiesCount", m_lPropCount);
        }

        #endregion
    }

    #endregion
}
