/*
 * Swaps LicenseManager's context for a recording one while a MetaDraw is created and disposed. It
 * then checks which saved-key calls the control made: in design-time mode it stores a key, and in
 * run-time mode it reads one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Reflection;
using Xunit;

namespace WELRONEX.MetaDraw.Tests
{
    public class LicensingTests
    {
        /// <summary>A license context as a designer or a licensed program has, recording its calls.</summary>
        class RecordingContext : DesigntimeLicenseContext
        {
            readonly LicenseUsageMode m_eMode;
            public readonly List<string> Calls = new List<string>();
            public RecordingContext(LicenseUsageMode eMode) { m_eMode = eMode; }
            /// <summary>
            /// LicenseManager reports this mode to the control, so the constructor's argument picks
            /// the design-time or run-time path.
            /// </summary>
            public override LicenseUsageMode UsageMode => m_eMode;
            public override string GetSavedLicenseKey(Type type, Assembly resourceAssembly)
            {
                Calls.Add("Get " + type.Name);
                return "KEY-FROM-RESOURCE";
            }
            public override void SetSavedLicenseKey(Type type, string key)
            {
                Calls.Add("Set " + type.Name + " '" + key + "'");
            }
        }

        static List<string> CreateControlIn(LicenseUsageMode eMode)
        {
            var context = new RecordingContext(eMode);
            // The previous context is put back in finally, so a throwing constructor cannot leave
            // the recording context in place for later tests.
            LicenseContext previous = LicenseManager.CurrentContext;
            LicenseManager.CurrentContext = context;
            try
            {
                new MetaDraw().Dispose();
            }
            finally
            {
                LicenseManager.CurrentContext = previous;
            }
            return context.Calls;
        }

        // The control's licence, as the designer and then the licensed program ask for it.
        [Fact]
        public void DesignerSavesTheCheckersKeyAndTheProgramReadsItBack()
        {
            // Exactly one call is expected in each mode: a single Set at design time and a single
            // Get at run time, both naming the MetaDraw type.
            Assert.Equal(new[] { "Set MetaDraw ''" }, CreateControlIn(LicenseUsageMode.Designtime));
            Assert.Equal(new[] { "Get MetaDraw" }, CreateControlIn(LicenseUsageMode.Runtime));
        }
    }
}
