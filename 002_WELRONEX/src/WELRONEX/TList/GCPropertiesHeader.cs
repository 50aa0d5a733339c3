/*
 * Versioned header written ahead of the property records. GCPropertiesStreamer.SaveProperties
 * serializes one of these, built from the descriptor count, and then the property records.
 * LoadProperties reads a header first and uses PropCount to decide how many records follow. The
 * public constructor stamps the fields. GetObjectData and the private constructor write and read
 * them under matching string keys, and the getters expose them read-only.
 */
using System;
using System.Runtime.Serialization;

namespace WELRONEX.TList
{
    /*** Grid Control Design - Serialized Properties Header ***/
    [Serializable()]
    internal class GCPropertiesHeader
    {
        private int m_lMajorVersion;
        private int m_lMinorVersion;
        private int m_lBuildVersion;
        private int m_lRevisionsVersion;
        private int m_lPropCount;
    
        public GCPropertiesHeader(int lPropCount)
        {
            m_lMajorVersion = 1;
            m_lMinorVersion = 0;
            m_lBuildVersion = 0;
            m_lRevisionsVersion = 10;
            m_lPropCount = lPropCount;
        }

        /// <summary>
        /// Reads back the keys that GetObjectData writes, so a key renamed in one place must be
        /// renamed in the other, or GetInt32 throws for the missing entry.
        /// </summary>
        private GCPropertiesHeader(SerializationInfo pInfo, StreamingContext Context)
        {
            byte[] HeaderSignature = pInfo.GetValue("HeaderSignature", typeof(byte[])) as byte[];

            m_lMajorVersion = pInfo.GetInt32("MajorVersion");
            m_lMinorVersion = pInfo.GetInt32("MinorVersion");
            m_lBuildVersion = pInfo.GetInt32("BuildVersion");
            m_lRevisionsVersion = pInfo.GetInt32("RevisionsVersion");

            m_lPropCount = pInfo.GetInt32("PropertiesCount");
        }

        private void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
        {
            // The 16-byte signature is the same for every header and is added before the version
            // numbers.
            byte[] HeaderSignature = new byte[16];
            HeaderSignature.Initialize();

            HeaderSignature[0] = 84;
            HeaderSignature[1] = 76;
            HeaderSignature[2] = 105;
            HeaderSignature[3] = 115;
            HeaderSignature[4] = 116;
            HeaderSignature[5] = 87;
            HeaderSignature[6] = 105;
            HeaderSignature[7] = 110;
            HeaderSignature[8] = 32;
            HeaderSignature[9] = 50;
            HeaderSignature[10] = 48;
            HeaderSignature[11] = 48;
            HeaderSignature[12] = 50;
            HeaderSignature[13] = 32;
            HeaderSignature[14] = 32;
            HeaderSignature[15] = 32;

            pInfo.AddValue("HeaderSignature", HeaderSignature);

            pInfo.AddValue("MajorVersion", m_lMajorVersion);
            pInfo.AddValue("MinorVersion", m_lMinorVersion);
            pInfo.AddValue("BuildVersion", m_lBuildVersion);
            pInfo.AddValue("RevisionsVersion", m_lRevisionsVersion);

            pInfo.AddValue("PropertiesCount",  m_lPropCount);
        }

        /// <summary>
        /// Number of property records the loader reads after this header; a count of zero or less
        /// makes LoadProperties read none and still report success.
        /// </summary>
        public int PropCount
        {
            get { return m_lPropCount; }
        }

        public int MajorVersion
        {
            get { return m_lMajorVersion; }
        }

        public int MinorVersion
        {
            get { return m_lMinorVersion; }
        }

        public int BuildVersion
        {
            get { return m_lBuildVersion; }
        }

        public int RevisionVersion
        {
            get { return m_lRevisionsVersion; }
        }
    }
}
