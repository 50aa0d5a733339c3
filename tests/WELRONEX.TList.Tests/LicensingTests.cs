using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

namespace WELRONEX.TList.Tests
{
    /// <summary>The licence objects are the engine's: they answer "not licensed" and make no key.</summary>
    public class LicensingTests
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static LicenseContext NewContext() => (LicenseContext)Activator.CreateInstance(
            typeof(TListWin).Assembly.GetType("WELRONEX.TList.TListWinLicenseContext", true), true);

        /// <summary>An assembly file carrying one resource, the way a licensed program carries its .licenses.</summary>
        static Assembly AssemblyWith(string name, string resourceName, object payload)
        {
            string dir = Path.Combine(Path.GetTempPath(), "TListLicenceTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var data = new MemoryStream();
            new BinaryFormatter().Serialize(data, payload);
            data.Position = 0;
            AssemblyBuilder builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, dir);
            builder.DefineDynamicModule(name, name + ".dll").DefineManifestResource(resourceName, data, ResourceAttributes.Public);
            builder.Save(name + ".dll");
            return Assembly.LoadFile(Path.Combine(dir, name + ".dll"));
        }

        static Hashtable KeyFor(Type type, string key) => new Hashtable
        {
            [type.AssemblyQualifiedName.Replace(type.Assembly.GetName().Version.ToString(), "1.0.0.10")] = key
        };

        // A licensed program's key, saved under another version of the control, is read from its licences
        // resource; the control made under that context runs with a licence that still makes no key.
        [Fact]
        public void ProgramsKeyIsReadFromItsLicencesResourceAndTheLicenceStaysInForce()
        {
            Assembly program = AssemblyWith("LicProgramT4", "licprogramt4.DLL.Licenses",
                new object[] { "LICPROGRAMT4.DLL", KeyFor(typeof(TListWin), "KEY-1") });
            LicenseContext context = NewContext();
            Assert.Equal("KEY-1", context.GetSavedLicenseKey(typeof(TListWin), program));

            LicenseContext previous = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = context;
            try
            {
                using (Form form = Example.Show(out TListWin list))
                {
                    var licence = (License)typeof(TListWin).GetField("m_pLicense", Any).GetValue(list);
                    Assert.Equal("", licence.LicenseKey);
                    Assert.True(list.IsHandleCreated);
                }
            }
            finally
            {
                LicenseManager.CurrentContext = previous;
            }
        }

        // A resource made for another program (its crypto key differs), a program without one and a resource
        // holding anything but the key table give no key or are refused.
        [Fact]
        public void ForeignMissingOrTamperedResourcesGiveNoKey()
        {
            Assembly copied = AssemblyWith("LicCopiedT4", "LicCopiedT4.dll.licenses",
                new object[] { "OTHERPROGRAM.EXE", KeyFor(typeof(TListWin), "KEY-2") });
            Assert.Null(NewContext().GetSavedLicenseKey(typeof(TListWin), copied));
            Assert.Null(NewContext().GetSavedLicenseKey(typeof(TListWin), typeof(LicensingTests).Assembly));

            Assembly tampered = AssemblyWith("LicTamperedT4", "LicTamperedT4.dll.licenses",
                new object[] { "LICTAMPEREDT4.DLL", new ArrayList { "KEY-3" } });
            var e = Assert.Throws<SerializationException>(() => NewContext().GetSavedLicenseKey(typeof(TListWin), tampered));
            Assert.Contains("ArrayList", e.Message);
        }

        /// <summary>A context as a designer or a licensed program has, recording what the provider asks.</summary>
        class RecordingContext : LicenseContext
        {
            readonly LicenseUsageMode m_eMode;
            public readonly List<string> Calls = new List<string>();
            public RecordingContext(LicenseUsageMode eMode) { m_eMode = eMode; }
            public override LicenseUsageMode UsageMode => m_eMode;
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                Calls.Add("Get " + type.Name);
                return "KEY-4";
            }
            public override void SetSavedLicenseKey(Type type, string key) => Calls.Add("Set " + type.Name + " '" + key + "'");
        }

        // At design time the checker's key (none: it makes no key) is saved; at run time the saved key is read.
        [Fact]
        public void DesignerSavesTheCheckersKeyAndTheProgramReadsItBack()
        {
            foreach (var mode in new[] { LicenseUsageMode.Designtime, LicenseUsageMode.Runtime })
            {
                var context = new RecordingContext(mode);
                LicenseContext previous = LicenseManager.CurrentContext;
                LicenseManager.CurrentContext = context;
                try
                {
                    new TListWin().Dispose();
                }
                finally
                {
                    LicenseManager.CurrentContext = previous;
                }
                Assert.Equal(mode == LicenseUsageMode.Designtime ? "Set TListWin ''" : "Get TListWin", Assert.Single(context.Calls));
            }
        }
    }
}
