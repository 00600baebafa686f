/*
 * Tests FormMain's camera features end to end. Each test plugs or unplugs cameras by creating or
 * deleting folders under the CAMERAS directory. xUnit builds a new instance for every test, so the
 * constructor's cleanup and its plugging of Cam1 run before each one, and Dispose stops the camera
 * before the form goes away. Cameras plugged before Open are listed from the start, while those
 * plugged later must be detected by the running form. All checks poll the UI through Ui.WaitFor,
 * watching frame widths and colours, status texts, saved files, message boxes and debug lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ImpulseVision.Tests
{
    /// <summary>Cameras are folders of pictures (the DirectShowLib and Emgu CV stand-ins); CAMERAS names their folder.</summary>
    public class CameraTests : IDisposable
    {
        readonly string cameras = Path.Combine(Path.GetTempPath(), "impulsevision-cameras");
        /// <summary>
        /// SaveFace counts the files in this folder, so it is emptied before each test to make
        /// those counts start from zero.
        /// </summary>
        readonly string trained = Path.Combine(Directory.GetCurrentDirectory(), "TrainedImages");
        FormMain form;

        public CameraTests()
        {
            if (Directory.Exists(cameras))
                Directory.Delete(cameras, true);
            if (Directory.Exists(trained))
                Directory.Delete(trained, true);
            Environment.SetEnvironmentVariable("CAMERAS", cameras);
            // Every test starts with Cam1 showing face1.jpg, which the tests expect as a
            // 217-pixel-wide frame.
            Plug("Cam1", "face1.jpg");
        }

        public void Dispose()
        {
            if (form != null)
            {
                // Clicking BtnEditUser stops the capture, as CameraShowsFacesSwitchesAndStops
                // checks, so no frame is still arriving while the form is disposed.
                Ui.Get<ToolStripButton>(form, "BtnEditUser").PerformClick();
                Ui.Pump(1000); // a frame in hand is finished
                form.Dispose();
            }
        }

        void Plug(string camera, string picture)
        {
            Directory.CreateDirectory(Path.Combine(cameras, camera));
            // The picture is taken from the data folder under the working directory, and File.Copy
            // throws if the camera folder already holds it.
            File.Copy(Path.Combine("data", picture), Path.Combine(cameras, camera, picture));
        }

        void Open()
        {
            // IsTrained is static, so a value set by an earlier test in the same process would
            // carry over; resetting it makes each form start untrained.
            typeof(FormMain).GetField("IsTrained", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            form = Ui.OpenFormMain();
        }

        T Get<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        string Status
        {
            get { return Get<ToolStripStatusLabel>("TslStatus").Text; }
        }

        /// <summary>Waits for a shown frame of this width that holds pixels of these colours.</summary>
        void WaitForFrame(int width, params Color[] colors)
        {
            var picture = Get<PictureBox>("PbxEther");
            Ui.WaitFor(() =>
            {
                var frame = picture.Image as Bitmap;
                // The width tells which picture is shown, for example 217 for Cam1 and 220 for
                // Cam2 in these tests, so a frame left from the previous camera is not taken.
                if (frame == null || frame.Width != width)
                    return false;
                var found = new HashSet<int>();
                // The scan holds the frame's lock, so it never overlaps other code that holds the
                // same lock while it uses this bitmap.
                lock (frame)
                    for (int y = 0; y < frame.Height; y++)
                        for (int x = 0; x < frame.Width; x++)
                            found.Add(frame.GetPixel(x, y).ToArgb());
                // Every colour asked for must appear somewhere in the frame, for example both
                // LightGreen and LightPink for the two faces of pair.jpg.
                return colors.All(c => found.Contains(c.ToArgb()));
            }, 30);
        }

        /// <summary>Saves the face in front of the camera; gives the messages shown up to the end of training.</summary>
        List<string> SaveFace(string name, int files)
        {
            // BtnDelUser opens the page holding the name box and BtnSave, as
            // SaveFaceStoresThirtyPicturesAndTrains checks through TbPage.
            Get<ToolStripButton>("BtnDelUser").PerformClick();
            Get<EgoldsGoogleTextBox>("TbxName").Text = name;
            Get<Button>("BtnSave").PerformClick();
            // Each saved face adds 30 pictures, so a second face waits for 60 files in all.
            Ui.WaitFor(() => Directory.Exists(trained) && Directory.GetFiles(trained).Length == files, 60);
            var shown = new List<string>();
            Ui.WaitFor(() =>
            {
                // TakeMessages empties the list on every call, so messages from each poll are
                // gathered here rather than lost between polls.
                shown.AddRange(Ui.TakeMessages());
                return shown.Contains("Тренировка изображений выполнена!");
            }, 60);
            return shown;
        }

        [Fact]
        public void CameraListFollowsPluggedCameras()
        {
            Open();
            var cams = Get<ToolStripComboBox>("CmbCams");
            Assert.Equal(new object[] { "Cam1" }, cams.Items.Cast<object>());

            Plug("Cam2", "face2.jpg");
            // Each status is waited for in turn, so the statuses must appear in this order.
            foreach (string status in new[] { "Добавление нового устройства..", "Добавлено новое устройство", "Cam2", "Готов" })
                Ui.WaitFor(() => Status == status);
            Assert.Equal(new object[] { "Cam1", "Cam2" }, cams.Items.Cast<object>());

            // Each unplugged camera is named once, not the ones unplugged before it.
            Directory.Delete(Path.Combine(cameras, "Cam2"), true);
            Ui.WaitFor(() => Status == "Устройство: Cam2 - отключено");
            Ui.WaitFor(() => Status == "Готов");
            Directory.Delete(Path.Combine(cameras, "Cam1"), true);
            Ui.WaitFor(() => Status == "Устройство: Cam1 - отключено");
            Assert.Empty(cams.Items);
        }

        [Fact]
        public void CameraShowsFacesSwitchesAndStops()
        {
            Plug("Cam2", "face2.jpg");
            Open();
            var picture = Get<PictureBox>("PbxEther");
            bool offThread = false;
            // The flag is set if any repaint ever runs off the picture box's own thread.
            picture.Invalidated += (s, e) => offThread |= picture.InvokeRequired;
            Get<ToolStripButton>("BtnAddUser").PerformClick();
            Assert.Equal(1, Get<TabControl>("TbPage").SelectedIndex);
            WaitForFrame(217, Color.Red);

            Get<ToolStripComboBox>("CmbCams").SelectedIndex = 1;
            WaitForFrame(220, Color.Red);
            // Frames reach the picture box on the thread that owns it.
            Assert.False(offThread);

            Get<ToolStripButton>("BtnEditUser").PerformClick();
            // VideoCapture is a field of the form, read by reflection; null after the click shows
            // the capture was released.
            Assert.Null(Get<object>("VideoCapture"));
            Ui.Pump(500);
            // After the camera stops, a 16-pixel-wide picture takes the frame's place in the
            // picture box.
            Assert.Equal(16, Get<PictureBox>("PbxEther").Image.Width);
        }

        [Fact]
        public void SaveFaceStoresThirtyPicturesAndTrains()
        {
            Open();
            Get<ToolStripButton>("BtnAddUser").PerformClick();
            WaitForFrame(217, Color.Red);
            Get<ToolStripMenuItem>("SUsers").PerformClick();
            Get<ToolStripButton>("BtnDelUser").PerformClick();
            Assert.Equal(1, Get<TabControl>("TbPage").SelectedIndex);
            Assert.Equal(250, Get<TableLayoutPanel>("TableLayoutWorks").ColumnStyles[0].Width);

            Get<Button>("BtnSave").PerformClick();
            // With the name box empty, saving only warns, and no pictures are written.
            Assert.Equal(new[] { "Укажите имя и повторите попытку!" }, Ui.TakeMessages());

            List<string> shown = SaveFace("Anna", 30);
            Assert.Contains("Сохранение завершено!", shown);
            string[] files = Directory.GetFiles(trained);
            Assert.All(files, f => Assert.StartsWith("Anna__", Path.GetFileName(f)));
            using (var picture = new Bitmap(new MemoryStream(File.ReadAllBytes(files[0]))))
                Assert.Equal(new Size(400, 400), picture.Size);
        }

        [Fact]
        public void SavedFacesAreNamedAndOthersAreUnknown()
        {
            Plug("Cam2", "face2.jpg");
            Plug("Cam3", "face2_covered.jpg");
            Plug("Cam4", "pair.jpg");
            Open();
            Get<ToolStripButton>("BtnAddUser").PerformClick();
            WaitForFrame(217, Color.Red);

            // The only saved face has label 0.
            SaveFace("Anna", 30);
            // LightGreen marks a face matched to a saved one, while Red marked the face before
            // anything was saved.
            WaitForFrame(217, Color.LightGreen);
            // More than half of the faces named: a debug line, and no message box holding up the frames.
            Ui.WaitFor(() => Ui.TakeDebugLines().Contains("hvjks"));
            Assert.DoesNotContain("hvjks", Ui.TakeMessages());

            Get<ToolStripComboBox>("CmbCams").SelectedIndex = 1;
            WaitForFrame(220, Color.Red);
            SaveFace("Boris", 60);
            WaitForFrame(220, Color.LightGreen);

            // Farther than the threshold from both saved faces.
            Get<ToolStripComboBox>("CmbCams").SelectedIndex = 2;
            WaitForFrame(220, Color.LightPink);

            // One of two faces recognised is not more than half of them.
            Ui.TakeDebugLines();
            Get<ToolStripComboBox>("CmbCams").SelectedIndex = 3;
            WaitForFrame(440, Color.LightGreen, Color.LightPink);
            Assert.DoesNotContain("hvjks", Ui.TakeDebugLines());
        }
    }
}
