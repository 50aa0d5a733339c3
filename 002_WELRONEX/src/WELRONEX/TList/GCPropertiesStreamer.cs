using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;

namespace WELRONEX.TList
{
    /// <summary>
    ///     Streamer for Grid Control Properties, allows for serialization and deserialization of properties
    ///     Allows Grid Controls to manage their own serialization allowing for individual class versioning
    /// </summary>
	internal class GCPropertiesStreamer
	{
        private TListWin m_pControl;


		/// <summary>
        /// Constructor
		/// </summary>
		public GCPropertiesStreamer(TListWin pControl)
		{
			m_pControl = pControl;
		}

		/// <summary>
		/// Restores Design Serializable properties from a stream object.
		/// </summary> 
        /// <param name="pStreamObj">The Stream object to Load from.</param>
		/// <returns>True if properties were successfully loaded, false otherwise.</returns>
		public bool LoadProperties(Stream pStreamObj)
		{
			/**
			 * Deserialize the Properties
			 *   Note: First read the Properties Header Object and get 
			 *         the total number of user properties to read
			 */
			bool bRslt = false;

			if( pStreamObj != null && pStreamObj.CanRead == true )
			{
                int            iprop_count;
                PropertyDescriptorCollection pPropDescColl;
				BinaryFormatter      pFormatter;
				GCPropertiesHeader   pPropertiesHeader;
				GCPropertyData       pPropertyData;

				pPropDescColl = GetControlPropertiesColl();

				pFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				
				if( pFormatter != null )
				{
					// The binder is set before the first Deserialize, so the header and every
					// record resolve by type name only.
					pFormatter.Binder = new AssemblyVersionBinder();
					pPropertiesHeader = pFormatter.Deserialize(pStreamObj) as GCPropertiesHeader;

					if( pPropertiesHeader != null )
					{
						iprop_count = pPropertiesHeader.PropCount;
						
						// A zero or negative count reads no records and still reports success.
						if( iprop_count > 0 )
						{
							for(uint lPropsRead = (uint)iprop_count; lPropsRead > 0; --lPropsRead)
							{
								// A record of another type arrives as null and is skipped by
								// ApplyLoadedPropertyData. A stream that ends early makes
								// Deserialize throw out of this method instead of returning false.
								pPropertyData = pFormatter.Deserialize(pStreamObj) as GCPropertyData;
								ApplyLoadedPropertyData(pPropertyData, pPropDescColl);
							}
						}

						// True means only that the header was read; individual properties may
						// still have failed to apply.
						bRslt = true;
					}
				}
			}

			return bRslt;
		}

		/// <summary>
		/// Serialize the design serializable properties for the control to a specified stream.
		/// </summary>
        /// <param name="pStreamObj">The stream to save to.</param>
		/// <returns>True if the properties were successfully saved, otherwise false.</returns>
		public bool SaveProperties(Stream pStreamObj)
		{
			bool bRslt = false;

			if( pStreamObj != null && pStreamObj.CanWrite == true )
			{
                PropertyDescriptorCollection pPropDescColl;
                PropertyDescriptor           pPropDesc;
				BinaryFormatter              pFormatter;

				pPropDescColl = GetControlPropertiesColl();
						
				pFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				
				if( pFormatter != null )
				{
					// The count is taken from the descriptor collection before any record is
					// written. The loader relies on it to know how many records follow.
					GCPropertiesHeader pPropertiesHeader = new GCPropertiesHeader(pPropDescColl.Count);
					GCPropertyData pPropertyData;
					
					pFormatter.Serialize(pStreamObj, pPropertiesHeader);
					
					int i = 0;
					
					if( i < pPropDescColl.Count )
					{
						do
						{
							pPropDesc = pPropDescColl[i];
							if( pPropDesc != null )
							{
								// Values are stored under the property name. The loader matches by
								// name, so a renamed property loses its saved value.
								pPropertyData = new GCPropertyData(pPropDesc.Name, pPropDesc.GetValue(m_pControl));
								pFormatter.Serialize(pStreamObj, pPropertyData);
							}

							i++;
						} while( i < pPropDescColl.Count );
					}

					bRslt = true;
				}
			}

			return bRslt;
		}

        protected PropertyDescriptorCollection GetControlPropertiesColl()
        {
            PropertyDescriptorCollection pPropertyDescriptorColl = null;

            // With no control this returns null, and ApplyLoadedPropertyData then ignores every
            // record.
            if (m_pControl != null)
            {
                Attribute[] attribs = { new GCSerializationEnabled() };

                // Only properties marked GCSerializationEnabled are included. Passing false lets a
                // custom type descriptor on the control take part.
                pPropertyDescriptorColl = TypeDescriptor.GetProperties(m_pControl, attribs, false);
            }

            return pPropertyDescriptorColl;
        }

        protected void ApplyLoadedPropertyData(GCPropertyData pPropData, PropertyDescriptorCollection pControlPropColl)
        {
            if (pPropData != null && pControlPropColl != null)
            {
                String sSearchPropStr;

                try
                {
                    PropertyDescriptor pPropDesc;

                    sSearchPropStr = pPropData.Name;
                    // Names not found on the control are skipped. Any exception from SetValue
                    // (wrong type, read-only) is swallowed so the remaining records still load.
                    pPropDesc = pControlPropColl[sSearchPropStr];
                    if (pPropDesc != null)
                    {
                        pPropDesc.SetValue(m_pControl, pPropData.Value);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
