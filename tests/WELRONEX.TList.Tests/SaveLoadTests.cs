using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>
    /// The property values themselves are the engine's (the stand-in keeps none), so these runs check the
    /// streamer's own format and rules; the streamer and the buffers' stream are internal and reached as the
    /// control reaches them.
    /// </summary>
    public class SaveLoadTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Assembly TList = typeof(TListWin).Assembly;

        static object Make(string name, params object[] args) =>
            Activator.CreateInstance(TList.GetType(name, true), Any, null, args, null);

        static object Call(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, Any).Invoke(target, args);

        static object Get(object target, string name) => target.GetType().GetProperty(name, Any).GetValue(target);

        /// <summary>A header for <paramref name="values"/> name/value pairs followed by them, as SaveProperties writes.</summary>
        static MemoryStream Saved(params object[] values)
        {
            var stream = new MemoryStream();
            var formatter = new BinaryFormatter();
            formatter.Serialize(stream, Make("WELRONEX.TList.GCPropertiesHeader", values.Length / 2));
            for (int i = 0; i < values.Length; i += 2)
                formatter.Serialize(stream, Make("WELRONEX.TList.GCPropertyData", values[i], values[i + 1]));
            stream.Position = 0;
            return stream;
        }

        // Saved properties load into the list; a read-only or unknown property is passed over and the
        // rest of the stream is still read.
        [Fact]
        public void SavedPropertiesLoadIntoTheList()
        {
            using (Form form = Example.Show(out TListWin list))
            {
                MemoryStream stream = Saved("Caption", "read-only", "NoSuchProperty", 1, "ShiftStep", 7, "BackColor", Color.Red);
                Assert.True((bool)Call(Make("WELRONEX.TList.GCPropertiesStreamer", list), "LoadProperties", stream));
                Assert.Equal(stream.Length, stream.Position);
            }
        }

        // The header carries this version (2.0.0.17) and the count; a stream not starting with a header, or one
        // that cannot be read, is refused; a header with no properties reads nothing more.
        [Fact]
        public void HeaderIsWrittenWithItsVersionAndRequiredOnLoad()
        {
            object header = new BinaryFormatter().Deserialize(Saved("ShiftStep", 7));
            Assert.Equal("2.0.0.17 1", $"{Get(header, "MajorVersion")}.{Get(header, "MinorVersion")}.{Get(header, "BuildVersion")}.{Get(header, "RevisionVersion")} {Get(header, "PropCount")}");

            using (var list = new TListWin())
            {
                object streamer = Make("WELRONEX.TList.GCPropertiesStreamer", list);
                var notHeader = new MemoryStream();
                new BinaryFormatter().Serialize(notHeader, Make("WELRONEX.TList.GCPropertyData", "ShiftStep", 7));
                notHeader.Position = 0;
                Assert.False((bool)Call(streamer, "LoadProperties", notHeader));
                var closed = new MemoryStream();
                closed.Dispose();
                Assert.False((bool)Call(streamer, "LoadProperties", closed));
                Assert.False((bool)Call(streamer, "SaveProperties", new MemoryStream(new byte[8], false)));

                MemoryStream empty = Saved();
                long headerEnd = empty.Position = empty.Length;
                var rest = new BinaryFormatter();
                rest.Serialize(empty, Make("WELRONEX.TList.GCPropertyData", "ShiftStep", 7));
                empty.Position = 0;
                Assert.True((bool)Call(streamer, "LoadProperties", empty));
                Assert.Equal(headerEnd, empty.Position);
            }
        }

        // Settings saved by another build of the control (its assembly named otherwise) still load: the binder
        // finds the types by name alone.
        [Fact]
        public void SettingsOfAnotherBuildLoadThroughTheVersionBinder()
        {
            byte[] bytes = Saved("ShiftStep", 7).ToArray();
            string text = Encoding.ASCII.GetString(bytes).Replace("WELRONEX.TList, Version", "WELRONEX.TLisX, Version");
            var foreign = new MemoryStream(Encoding.ASCII.GetBytes(text));
            Assert.ThrowsAny<SerializationException>(() => new BinaryFormatter().Deserialize(new MemoryStream(foreign.ToArray())));

            using (var list = new TListWin())
            {
                Assert.True((bool)Call(Make("WELRONEX.TList.GCPropertiesStreamer", list), "LoadProperties", foreign));
                Assert.Equal(foreign.Length, foreign.Position);
            }
        }

        // An item buffer travels by serialization with the host's Info beside the engine's bytes.
        [Fact]
        public void ItemBufferKeepsItsInfoThroughSerialization()
        {
            var buffer = (TListTreeBuffer)FormatterServices.GetUninitializedObject(typeof(TListTreeBuffer));
            buffer.Info = "dragged from list 1";
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, buffer);
            stream.Position = 0;
            Assert.Equal("dragged from list 1", ((TListTreeBuffer)new BinaryFormatter().Deserialize(stream)).Info);
        }

        // The stream over the engine's stream: usable only in read or write mode.
        [Fact]
        public unsafe void StreamOverTheEngineStreamKeepsToItsOpenMode()
        {
            IntPtr native = Marshal.AllocHGlobal(64);
            try
            {
                for (int i = 0; i < 16; i++) ((int*)native)[i] = 0;
                Type type = TList.GetType("GCStreamOnXStream", true);
                ConstructorInfo ctor = type.GetConstructors(Any)[0];
                var stream = (Stream)ctor.Invoke(new object[] { native });
                Assert.False((bool)Call(stream, "Initialize"));
                Assert.Throws<NotSupportedException>(() => stream.WriteByte(1));

                ((int*)native)[11] = 0x200;
                Assert.True((bool)Call(stream, "Initialize"));
                Assert.False(stream.CanRead);
                Assert.Throws<NotSupportedException>(() => stream.Read(new byte[1], 0, 1));
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }
    }
}
