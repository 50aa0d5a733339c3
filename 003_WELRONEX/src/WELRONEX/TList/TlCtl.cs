/*
 * Saves and restores TListWin properties marked with GCSerializationEnabled as a sequence of
 * BinaryFormatter records on a stream. SaveProperties writes one GCPropertiesHeader holding the
 * property count, then one GCPropertyData name/value pair per descriptor. LoadProperties must read
 * them back in that order, header first. Each pair is matched to a control property by name and
 * assigned; unknown names and failed assignments are skipped without error.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using WELRONEX.TList;


namespace WELRONEX.TList
{
    /// <summary>
    /// Marks TList property values that take part in serialization.
    /// </summary>
    ///
    internal sealed class GCSerializationEnabled : Attribute
    {
    }


    /// <summary>
    /// GetObjectData writes the keys "Name" and "Value" and the private constructor reads those
    /// same keys back, so renaming a key on one side breaks loading of streams written by the
    /// other.
    /// </summary>
    [Serializable]
    internal class GCPropertyData : ISerializable
    {
        /*
         * Private members
         */
        string m_pName;
        /// <summary>
        /// Typed as object, so the property's runtime type must itself be serializable for
        /// BinaryFormatter.Serialize to succeed.
        /// </summary>
        object m_pValue;

        /*
         * Construction/Destruction
         */

        private GCPropertyData(SerializationInfo pInfo, StreamingContext Context)
        {
            m_pName = pInfo.GetString("Name");
            m_pValue = pInfo.GetValue("Value", typeof(Object));
        }

        public GCPropertyData(string pName, object pValue)
        {
            m_pName = pName;
            m_pValue = pValue;
        }
        /*
         * Public properties
         */
        public string Name
        {
            get
            {
                return m_pName;
            }
        }
        public object Value
        {
            get
            {
                return m_pValue;
            }
        }
		/*
		 * Public operations
		 */
		public virtual void GetObjectData(SerializationInfo pInfo, StreamingContext Context)
        {
            pInfo.AddValue("Name", m_pName);
            pInfo.AddValue("Value", m_pValue);
        }

    }


    

    /// <summary>
    /// Bound to one control at construction; both save and load act on it.
    /// </summary>
    internal class GCPropertiesStreamer
    {
        /*
         * Private members
         */
        TListWin m_pControl;

        /*
         * Construction/Destruction
         */
        public GCPropertiesStreamer(TListWin pControl)
        {
            m_pControl = pControl;
        }

        /*
         * Public operations
         */
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LoadProperties(Stream pStreamObj)
        {
            bool bSuccess = false;
            uint i;
            bool bContinue = true;

            BinaryFormatter objBinaryFormatter;
            GCPropertiesHeader objPHeader;
            GCPropertyData objPropData;
            PropertyDescriptorCollection pPropsColl;

            // CanRead == bContinue is just CanRead == true; a null or unreadable stream returns
            // false without reading anything.
            if ((pStreamObj != null) && (pStreamObj.CanRead == bContinue))
            {
                pPropsColl = GetControlPropertiesColl();
                objBinaryFormatter = new BinaryFormatter();

                if (objBinaryFormatter != null)
                {
                    // Set before the first Deserialize call so it governs type resolution for the
                    // header and every record after it.
                    objBinaryFormatter.Binder = new AssemblyVersionBinder();
                    // If the first object is not a GCPropertiesHeader this is null and the method
                    // returns false.
                    objPHeader = objBinaryFormatter.Deserialize(pStreamObj) as GCPropertiesHeader;

                    if (objPHeader != null)
                    {
                        int lCount = objPHeader.PropCount;
                        if (0 < lCount)
                        {
                            // The do-while is sound only because lCount > 0 was checked; for
                            // PropCount 3 the body runs for i = 3, 2, 1 and reads exactly three
                            // records.
                            i = (uint)lCount;
                            /*
                             * Now read out all the stored property data and find its place in
                             * the control's system
                             */
                            do
                            {
                                objPropData = objBinaryFormatter.Deserialize(pStreamObj) as GCPropertyData;
                                ApplyLoadedPropertyData(objPropData, pPropsColl);
                                --i;
                            }
                            while (i > 0);
                        }
                        // True once a header is read, even if ApplyLoadedPropertyData skipped some
                        // records.
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool SaveProperties(Stream pStreamObj)
        {
            bool bSuccess = false;
            int i;
            bool bContinue = true;

            PropertyDescriptorCollection pPropsColl;
            PropertyDescriptor pDescriptor;
            BinaryFormatter objBinaryFormatter;
            GCPropertyData objPropData;

            if ((pStreamObj != null) && (pStreamObj.CanWrite == bContinue))
            {
                pPropsColl = GetControlPropertiesColl();
                objBinaryFormatter = new BinaryFormatter();
                if (objBinaryFormatter != null)
                {
                    // Written before the records; its count is what LoadProperties uses as the
                    // number of records to read.
                    GCPropertiesHeader objPHeader = new GCPropertiesHeader(pPropsColl.Count);

                    objBinaryFormatter.Serialize(pStreamObj, objPHeader);

                    for (i = 0; i < pPropsColl.Count; ++i)
                    {
                        pDescriptor = pPropsColl[i];
                        if (pDescriptor != null)
                        {
                            objPropData = new GCPropertyData(pDescriptor.Name, pDescriptor.GetValue(m_pControl));
                            objBinaryFormatter.Serialize(pStreamObj, objPropData);
                        }
                    }
                    bSuccess = true;
                }
            }
            return bSuccess;
        }


        /*
         * Protected operations
         */
        protected PropertyDescriptorCollection GetControlPropertiesColl()
        {
            PropertyDescriptorCollection objDescCollection = null;
            try
            {
                if (m_pControl != null)
                {
                    // The attribute has no fields, so any instance matches; only properties
                    // carrying it are returned, and false lets custom type descriptors take part.
                    Attribute[] filter = new Attribute[] { new GCSerializationEnabled() };
                    objDescCollection = TypeDescriptor.GetProperties(m_pControl, filter, false);
                }
            }
            catch (Exception)
            {
            }
            // Exceptions are swallowed, so null means either no control or a failed lookup.
            return objDescCollection;
        }
        protected void ApplyLoadedPropertyData(GCPropertyData pPropData, PropertyDescriptorCollection pControlPropColl)
        {
            if ((pPropData != null) && (pControlPropColl != null))
            {
                try
                {
                    PropertyDescriptor objDescriptor;
                    String strPropName = pPropData.Name;

                    // The name indexer returns null for a name with no matching marked property,
                    // so such stored entries are ignored.
                    objDescriptor = pControlPropColl[strPropName];
                    if (objDescriptor != null)
                    {
                        /*
                         * Success, we've redefined the control property that we've just read
                         * from the data stream
                         */
                        objDescriptor.SetValue(m_pControl, pPropData.Value);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
