using System.Globalization;
using System.Threading;
using Xunit;

// The forms share static state and WinForms wants one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace HotExchager_Solver.Tests
{
    internal static class TestSetup
    {
        // The program parses its input boxes with a decimal comma (NOTES.md), so the tests run under ru-RU as the program does.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            CultureInfo ru = new CultureInfo("ru-RU");
            CultureInfo.DefaultThreadCurrentCulture = ru;
            CultureInfo.DefaultThreadCurrentUICulture = ru;
            Thread.CurrentThread.CurrentCulture = ru;
            Thread.CurrentThread.CurrentUICulture = ru;
            // The reports keep their temporary files in ApplicationData (~/.config under Mono), which a fresh machine may lack.
            System.IO.Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData));
            // PTOPicture (built by Form5, Form9, Form16 and frmELSALIO) loads its sketches from
            // Application.StartupPath: under the test host that is the host's folder, not the build output.
            foreach (string name in new[] { "he.bmp", "SL333.bmp", "TinkeredHE.bmp" })
            {
                string target = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, name);
                if (!System.IO.File.Exists(target))
                    System.IO.File.Copy(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, name), target);
            }
        }
    }
}
