using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace WELRONEX.MetaDraw
{
	public partial class MetaDraw
	{
    /// <summary>
    /// The licence LicenseManager granted; it is released on Dispose.
    /// </summary>
    private MetaDrawLicense m_pLicense;

    /// <summary>
    /// The licence is validated through MetaDrawLicenseProvider before the engine is created with
    /// its licence checker, and this control becomes the engine's event sink.
    /// </summary>
    public unsafe MetaDraw()
    {
      CRT.Initialize();
      m_pLicense = (MetaDrawLicense)LicenseManager.Validate(typeof(MetaDraw), this);
      m_mBorderStyle = BorderStyle.Fixed3D;
      m_pMDraw = Module.CreateMDraw(m_pLicense.GetLicenseObject());
      Module.SetOwner(m_pMDraw, this);
    }
    /// <summary>
    /// base runs first, so the handle is destroyed (OnHandleDestroyed) while the engine still
    /// exists; then the engine is deleted and the licence released.
    /// </summary>
    protected override unsafe void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      if(null != m_pMDraw)
      {
        Module.SetOwner(m_pMDraw, null);
        Module.DeleteMDraw(m_pMDraw);
        m_pMDraw = null;
      }
      if(null != m_pLicense)
      {
        m_pLicense.Dispose();
        m_pLicense = null;
      }
    }
    /// <summary>
    /// Width of the visible area: in pixels with ClientFlags.Pixels, else in ScaleUnits.
    /// </summary>
    unsafe public float get_ClientWidth(ClientFlags flags)
    {
      float ret;
      if(null != m_pMDraw)
      {
        int val = Module.ClientSizeGet((TMetaDraw*)m_pMDraw, (int)flags, 0);
        ret = ((flags & ClientFlags.Pixels) != 0) ? val : Module.ToFloat(m_pMDraw, val);
      }
      else
        ret = 0;
      return ret;
    }
    unsafe public float get_ClientHeight(ClientFlags flags)
    {
      float ret;
      if(null != m_pMDraw)
      {
        int val = Module.ClientSizeGet((TMetaDraw*)m_pMDraw, (int)flags, 1);
        ret = ((flags & ClientFlags.Pixels) != 0) ? val : Module.ToFloatY(m_pMDraw, val);
      }
      else
        ret = 0;
      return ret;
    }
    /// <summary>
    /// objData is a file name, an MDPicture, or a bitmap, metafile or icon; null, or a picture
    /// with no image, clears the destination. Returns the engine's result, 0 without an engine.
    /// </summary>
    unsafe public int LoadPicture(object objData, PictureSource picDst, PictureType picType)
    {
      if(null == m_pMDraw)
        return 0;
      string fileName = objData as string;
      if(fileName != null)
      {
        fixed(char* psz = fileName)
          return Module.LoadPictureFile((TMetaDraw*)m_pMDraw, psz, (int)picDst, (int)picType);
      }
      MDPicture pic = objData as MDPicture;
      if(pic == null && objData != null)
        pic = new MDPicture(objData);
      PictureType srcType = (pic != null) ? pic.Type : PictureType.None;
      IntPtr handle = IntPtr.Zero;
      // The engine takes over the GDI handle made here.
      switch(srcType)
      {
        case PictureType.Bitmap:
          handle = ((Bitmap)pic.Image).GetHbitmap();
          break;
        case PictureType.Metafile:
        case PictureType.EnhMetafile:
          handle = ((Metafile)pic.Image).GetHenhmetafile();
          break;
        case PictureType.Icon:
          handle = pic.Icon.Handle;
          break;
      }
      return Module.LoadPictureHandle((TMetaDraw*)m_pMDraw, handle, (int)srcType, (int)picDst, (int)picType);
    }
    /// <summary>
    /// objData is the file name to write; other object types and null are ignored.
    /// </summary>
    unsafe public void SavePicture(object objData, PictureSource picSrc, PictureType picType)
    {
      string fileName = objData as string;
      if(null != m_pMDraw && fileName != null)
      {
        fixed(char* psz = fileName)
          Module.SavePictureFile((TMetaDraw*)m_pMDraw, psz, (int)picSrc, (int)picType);
      }
    }
    /// <summary>
    /// Returns the HTML image map of the picture's hot spot objects, null without an engine.
    /// </summary>
    unsafe public string CreateImageMap(string MapName, PictureSource src)
    {
      string map;
      if(null != m_pMDraw)
      {
        fixed(char* psz = MapName)
          map = Module.GetString(Module.CreateImageMap((TMetaDraw*)m_pMDraw, psz, (int)src));
      }
      else
        map = null;
      return map;
    }
    /// <summary>
    /// source is the HTML text itself or a Stream to read it from; other types and null read
    /// nothing. Returns the engine's result, 0 without an engine.
    /// </summary>
    unsafe public int ReadImageMap(object source, string mapName, PictureSource dst)
    {
      string text = source as string;
      Stream stm = source as Stream;
      if(stm != null)
        text = new StreamReader(stm).ReadToEnd();
      if(null != m_pMDraw && text != null)
      {
        fixed(char* pszText = text)
        fixed(char* pszName = mapName)
          return Module.ReadImageMap((TMetaDraw*)m_pMDraw, pszText, pszName, (int)dst);
      }
      return 0;
    }
    /// <summary>
    /// Reads an MDStreamHeader, then as many MDStreamData as it counts, and sets each
    /// [MDSerializable] property that one names. Values that cannot be set are skipped.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    public bool LoadProperties(Stream stm)
    {
      if(stm == null || !stm.CanRead)
        return false;
      BinaryFormatter formatter = new BinaryFormatter();
      formatter.Binder = new AssemblyVersionBinder();
      MDStreamHeader header = formatter.Deserialize(stm) as MDStreamHeader;
      if(header == null)
        return false;
      PropertyDescriptorCollection props = GetSerializableProperties();
      for(uint i = 0; i < header.GetCount(); i++)
      {
        MDStreamData data = formatter.Deserialize(stm) as MDStreamData;
        PropertyDescriptor prop = (data != null) ? props[data.Name()] : null;
        if(prop != null && !prop.IsReadOnly)
        {
          try
          {
            prop.SetValue(this, data.Value());
          }
          catch(Exception)
          {
          }
        }
      }
      return true;
    }
    /// <summary>
    /// Writes an MDStreamHeader with the licence key as serial number, then one MDStreamData per
    /// [MDSerializable] property.
    /// </summary>
    [return : MarshalAs(UnmanagedType.U1)]
    public bool SaveProperties(Stream stm)
    {
      if(stm == null || !stm.CanWrite)
        return false;
      BinaryFormatter formatter = new BinaryFormatter();
      PropertyDescriptorCollection props = GetSerializableProperties();
      formatter.Serialize(stm, new MDStreamHeader(props.Count, (m_pLicense != null) ? m_pLicense.LicenseKey : String.Empty));
      foreach(PropertyDescriptor prop in props)
        formatter.Serialize(stm, new MDStreamData(prop.Name, prop.GetValue(this)));
      return true;
    }
    private PropertyDescriptorCollection GetSerializableProperties()
    {
      return TypeDescriptor.GetProperties(this, new Attribute[] { new MDSerializableAttribute() }, false);
    }
	}
}
