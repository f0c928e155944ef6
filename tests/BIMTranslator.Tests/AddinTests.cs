using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bentley.DgnPlatformNET;
using Bentley.GeometryNET;
using Bentley.MstnPlatformNET;
using BIMFileReader;
using BIMTranslator;
using Xunit;

namespace BIMTranslator.Tests
{
    /// <summary>
    /// The add-in started and its key-ins run as the host does it (stubs/HostRunner); the windows
    /// they open need an X display (xvfb-run). The collection keeps them apart from other tests
    /// that set the host session.
    /// </summary>
    [Collection("Host session")]
    public class AddinTests
    {
        private static readonly Assembly addinAssembly = typeof(BIMTranslatorAddin).Assembly;

        [Fact]
        public void RunReturnsZeroAndTheAddinIsReachable()
        {
            Assert.Equal(0, HostRunner.Program.StartAddIn(addinAssembly, new IntPtr(1)));
            Assert.NotNull(BIMTranslatorAddin.Instance());
        }

        [Fact]
        public void TranslateKeyinShowsTheMessageBox()
        {
            HostRunner.Program.StartAddIn(addinAssembly, new IntPtr(1));
            string shown = null;
            // The box is modal, so RunKeyin returns only once it closes. This WinForms timer ticks
            // on the box's own message loop, reads its text and closes it; without it RunKeyin
            // would not return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // The box is the last form opened.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (box != null)
                {
                    timer.Stop();
                    // Mono's message box keeps its message in this field; its Text is the caption.
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            HostRunner.Program.RunKeyin(addinAssembly, "BIMTRANSLATOR TRANSLATE");
            Assert.Equal("Translate started.", shown);
        }

        [Fact]
        public void ReadFileKeyinOpensTheWindowOnItsFolder()
        {
            HostRunner.Program.RunKeyin(addinAssembly, "BIMTRANSLATOR READFILE");
            // Single fails if an earlier run left this window open, which is why it is closed at
            // the end.
            BIMTranslator.SaveFileDialog window = Application.OpenForms.OfType<BIMTranslator.SaveFileDialog>().Single();
            Assert.True(window.Visible);
            Assert.Equal(@"C:\E\temp", window.Controls[0].Text);
            window.Close();
        }

        [Fact]
        public void CapturedCameraComesBackByViewNameInMeters()
        {
            Session.Instance.ActiveDgnFile = new DgnFile();
            // At 1000 units per meter, position (1000, 2000, 3000) comes back as (1, 2, 3) and
            // target (0, 500, -1000) as (0, 0.5, -1). FocalLength is not scaled.
            Session.Instance.ActiveDgnModel = new DgnModel { UnitsPerMeter = 1000 };
            Session.ActiveViewport = new Viewport
            {
                ViewName = "Front",
                CameraRoot = new CameraParameters { FocalLength = 5, Limit = 1, Position = new DPoint3d(1000, 2000, 3000) },
                CameraTarget = new DPoint3d(0, 500, -1000),
            };
            var cameras = new ViewCameraMgr();
            cameras.GetAllCameraInfors();

            CameraInfor camera = cameras.GetCameraInfor("Front");
            Assert.Equal(new DPoint3d(1, 2, 3), camera.Position);
            Assert.Equal(new DPoint3d(0, 0.5, -1), camera.Target);
            Assert.Equal(5, camera.FocalLength);
            // Only the active viewport's view was captured.
            Assert.Null(cameras.GetCameraInfor("Top"));
        }

        [Fact]
        public void SharedReaderIsOneInstanceUntilDestroyed()
        {
            clr_FileReader reader = clrWrapperMgr.GetClrWrapper();
            Assert.Same(reader, clrWrapperMgr.GetClrWrapper());
            clrWrapperMgr.ClrWrapperDestroy();
            // After destroy, the next call builds a new reader.
            Assert.NotSame(reader, clrWrapperMgr.GetClrWrapper());
        }
    }
}
