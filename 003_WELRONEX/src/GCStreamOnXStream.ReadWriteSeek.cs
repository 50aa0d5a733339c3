using System;
using System.IO;

internal partial class GCStreamOnXStream
{
   /// <summary>
   /// Starts a pass over the native stream: the position and the size seen so far start at 0.
   /// A stream that can neither read nor write cannot be used.
   /// </summary>
   public bool Initialize()
   {
      if (!this.CanRead && !this.CanWrite)
      {
         return false;
      }
      this.m_iPos = 0;
      this.m_iSize = 0;
      return true;
   }

   /// <summary>
   /// Ends the pass; size and position are unknown again.
   /// </summary>
   public void Complete()
   {
      this.m_iPos = -1;
      this.m_iSize = -1;
   }

   public override int Read(byte[] buffer, int offset, int count)
   {
      if (!this.CanRead)
      {
         throw new NotSupportedException();
      }
      int i = 0;
      unsafe
      {
         for (; i < count; i++)
         {
            byte value = 0;
            Module1.ejd(*(((int*)this.m_pStream) + 1), &value);
            if (Module1.egl(this.m_pStream) != 0)
            {
               break;
            }
            buffer[offset + i] = value;
         }
      }
      this.m_iPos += i;
      return i;
   }

   public override void Write(byte[] buffer, int offset, int count)
   {
      for (int i = 0; i < count; i++)
      {
         this.WriteByte(buffer[offset + i]);
      }
      this.m_iPos += count;
      this.m_iSize = Math.Max(this.m_iSize, this.m_iPos);
   }

   /// <summary>
   /// The native stream moves for each origin; the position it reports is kept, and the size is the
   /// furthest point seen.
   /// </summary>
   public override long Seek(long offset, SeekOrigin origin)
   {
      unsafe
      {
         this.m_iPos = Module1.ejc(*(((int*)this.m_pStream) + 1), (int)offset, (int)origin);
      }
      this.m_iSize = Math.Max(this.m_iSize, this.m_iPos);
      return this.m_iPos;
   }
}
