/*
 * Adapts a native TStream pointer to System.IO.Stream, and WriteByte passes its byte to Module1
 * together with that pointer. CanRead and CanWrite test the same int of the native stream against
 * two different values, so an instance is never both readable and writable. CanSeek is always
 * true. Length and Position are both built on Seek, so every length query moves to the end of the
 * stream and then back.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;


internal partial class GCStreamOnXStream : System.IO.Stream
{
   // Fields
   private unsafe TStream* m_pStream;
   private int m_iSize;
   private int m_iPos;

   // Methods
   public unsafe GCStreamOnXStream(TStream* pStream)
   {
      this.m_pStream = pStream;
      this.m_iPos = -1;
      this.m_iSize = -1;
   }

   public override void WriteByte(byte value)
   {
      // A stream opened for reading rejects the write here, before any native call is made.
      if (!this.CanWrite)
      {
         throw new System.NotSupportedException();
      }
      unsafe
		{
			Module1.eje(*(((int*)this.m_pStream) + 1), value);
			// Any nonzero value from Module1.egl for the stream, checked right after the write, is
			// raised as IOException.
			if (Module1.egl(this.m_pStream) != 0)
			{
				throw new System.IO.IOException();
			}
		}
   }

   public override void Flush()
   {
   }

   public override void SetLength(long value)
   {
      if (this.CanSeek && this.CanWrite)
      {
         // When the value is at or below the current length, only the position moves and no bytes
         // are removed.
         if (value <= this.Length)
         {
            this.Position = value;
         }
         else
         {
            byte[] buffer = null;
            long savedPosition = this.Position;
            // Seeking to the end both measures the stream and leaves the position there, so the
            // zero bytes below are appended. For example, length 10 and value 16 give count 6 and
            // a 16-byte stream, and then the saved position is restored.
            int count = (int)(value - this.Seek(0L, System.IO.SeekOrigin.End));
            buffer = new byte[count];
            if (buffer != null)
            {
               this.Write(buffer, 0, count);
            }
            this.Position = savedPosition;
         }
      }
      else
      {
         throw new System.NotSupportedException();
      }
   }


   // Properties
   public override bool CanRead
   {
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			unsafe
			{
				// A null stream pointer makes both CanRead and CanWrite false.
				return (this.m_pStream != null) && (*(((int*)this.m_pStream) + 11) == 0x100);
			}
		}
   }

   public override bool CanSeek
   {
		[return: MarshalAs(UnmanagedType.U1)]
		get
      {
         return true;
      }
   }

   public override bool CanWrite
   {
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			unsafe
			{
				return (this.m_pStream != null) && (*(((int*)this.m_pStream) + 11) == 0x200);
			}
		}
   }

   /// <summary>
   /// Length and Position are both computed through Seek; reading Length keeps the position.
   /// </summary>
   public override long Length
   {
      get
      {
         long position = this.Position;
         long length = this.Seek(0L, System.IO.SeekOrigin.End);
         this.Position = position;
         return length;
      }
   }

   public override long Position
   {
      get
      {
         return this.Seek(0L, System.IO.SeekOrigin.Current);
      }
      set
      {
         this.Seek(value, System.IO.SeekOrigin.Begin);
      }
   }
}
