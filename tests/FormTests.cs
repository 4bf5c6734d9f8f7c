using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AgkSharp;
using Workaround;
using Xunit;

namespace Workaround.Tests
{
    public class FormTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // Created as src/Program.cs creates it, shown, and run until Shown has done its work.
        private static AgkFormTemplate Start()
        {
            // The stand-in's engine state outlives a form; each program starts with a new engine.
            Agk.SetCameraRotation(1, 0, 0, 0);
            Agk.SetCameraFOV(1, 70);
            // Keeps the real pointer off the cells, so that only the tests' own events hover them.
            Cursor.Position = new Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
            var form = new AgkFormTemplate();
            form.Show();
            var clock = Stopwatch.StartNew();
            // Pumps messages for 300 ms so that the Shown handler, and anything it queues, runs
            // before the tests read the form.
            while (clock.ElapsedMilliseconds < 300)
                Application.DoEvents();
            // With the timer stopped, camera 1 keeps what the last tick set, and Tick below runs
            // the handler only when a test calls it.
            Get<Timer>(form, "agkSyncTimer").Stop();
            return form;
        }

        private static T Get<T>(object target, string name)
        {
            // GetField gives null for a missing or renamed field, so a wrong name fails here with
            // a NullReferenceException.
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        private static SCamera Camera(AgkFormTemplate form, int index)
        {
            // The tests write to the returned element and then expect the form's next tick or
            // handler to use those values.
            var cameras = (SCamera[])typeof(AgkFormTemplate).GetProperty("Cameras", Private).GetValue(form);
            return cameras[index];
        }

        // Raises an event through the control's own On... method, as Windows Forms does.
        private static void Raise(Control control, string method, EventArgs e)
        {
            // The On... methods are protected, hence the NonPublic lookup on Control; the handler
            // runs synchronously on the test thread.
            typeof(Control).GetMethod(method, Private).Invoke(control, new object[] { e });
        }

        private static void Mouse(Control control, string method, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            // One click and a wheel delta of 0; tests pass MouseButtons.None for a move with no
            // button held.
            Raise(control, method, new MouseEventArgs(button, 1, x, y, 0));
        }

        private static void Tick(AgkFormTemplate form)
        {
            // Calls the timer's protected OnTick, so the form's Tick handler runs once even though
            // the timer is stopped.
            typeof(Timer).GetMethod("OnTick", Private).Invoke(Get<Timer>(form, "agkSyncTimer"), new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartFillsAllCellsAndEndsLiveOverBottomRightWithCameraZero()
        {
            using (var form = Start())
            {
                foreach (var name in new[] { "pictureBoxTL", "pictureBoxTR", "pictureBoxBL", "pictureBoxBR" })
                    Assert.NotNull(Get<PictureBox>(form, name).Image);
                Assert.Equal(Get<Panel>(form, "panel4").Location, Get<Panel>(form, "AGKScreen").Location);
                Assert.Equal(0, Get<int>(form, "CurrentCamera"));
                Assert.Equal(70.0f, Agk.GetCameraFOV(1));
                Assert.Equal(0.0f, Agk.GetCameraAngleX(1));
                // At angle 0 the live camera sits 25 units back from the origin along Z.
                Assert.Equal(-25.0f, Agk.GetCameraZ(1), 3);
            }
        }

        [Fact]
        public void TickAppliesCurrentCameraAndOrthoWidthOnlyForFlatView()
        {
            using (var form = Start())
            {
                var camera = Camera(form, 0);
                camera.AngleY = 90.0f;
                camera.FOV = 50.0f;
                camera.OrthoWidth = 60.0f;
                Tick(form);
                Assert.Equal(90.0f, Agk.GetCameraAngleY(1));
                Assert.Equal(50.0f, Agk.GetCameraFOV(1));
                // At yaw 90 the expected position is (-25, 0, 0) instead of (0, 0, -25): still 25
                // from the origin, turned around Y.
                Assert.Equal(-25.0f, Agk.GetCameraX(1), 3);
                Assert.Equal(0.0f, Agk.GetCameraZ(1), 3);
                Assert.Equal(40.0f, Agk.GetCameraOrthoWidth(1));

                camera.FOV = 0.0f;
                Tick(form);
                Assert.Equal(60.0f, Agk.GetCameraOrthoWidth(1));
            }
        }

        [Fact]
        public void EnteringCellMovesLivePanelCapturesLeftCellAndSelectsItsCamera()
        {
            using (var form = Start())
            {
                var screen = Get<Panel>(form, "AGKScreen");
                var left = Get<PictureBox>(form, "pictureBoxBR");
                var cells = new[] { Tuple.Create("pictureBoxTL", 1), Tuple.Create("pictureBoxTR", 2),
                                    Tuple.Create("pictureBoxBL", 3), Tuple.Create("pictureBoxBR", 0) };
                foreach (var cell in cells)
                {
                    var picbox = Get<PictureBox>(form, cell.Item1);
                    // The previously live cell is cleared first (bottom-right at the start), so a
                    // non-null image shows that leaving it captured a new one.
                    left.Image = null;
                    Raise(picbox, "OnMouseEnter", EventArgs.Empty);
                    Assert.NotNull(left.Image);
                    Assert.Equal(picbox.Parent.Location, screen.Location);
                    // Cells map to cameras as TL 1, TR 2, BL 3, BR 0.
                    Assert.Equal(cell.Item2, Get<int>(form, "CurrentCamera"));
                    left = picbox;
                }
            }
        }

        [Fact]
        public void DragTurnsOneDegreeAPixelOnlyWhileButtonIsDown()
        {
            using (var form = Start())
            {
                var screen = Get<Panel>(form, "AGKScreen");
                var camera = Camera(form, 0);
                // This move comes before the press and must not count: the deltas are taken from
                // the press at (10, 10), giving 5 across and 20 down, not from (50, 50).
                Mouse(screen, "OnMouseMove", 50, 50, MouseButtons.None);
                Mouse(screen, "OnMouseDown", 10, 10);
                Mouse(screen, "OnMouseMove", 15, 30);
                // Horizontal movement turns AngleY and vertical movement turns AngleX, one degree
                // a pixel from 0.
                Assert.Equal(5.0f, camera.AngleY);
                Assert.Equal(20.0f, camera.AngleX);

                Mouse(screen, "OnMouseUp", 15, 30);
                Mouse(screen, "OnMouseMove", 40, 60, MouseButtons.None);
                Assert.Equal(5.0f, camera.AngleY);
                Assert.Equal(20.0f, camera.AngleX);
            }
        }

        [Fact]
        public void WheelNotchAddsTwelveDegreesWithinLimitsAndLeavesFlatViewFlat()
        {
            using (var form = Start())
            {
                var camera = Camera(form, 0);
                // A delta of 120 is one wheel notch.
                MouseEventArgs Notches(int n) => new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120 * n);
                Raise(form, "OnMouseWheel", Notches(1));
                // 70 + 12 = 82.
                Assert.Equal(82.0f, camera.FOV);
                Raise(form, "OnMouseWheel", Notches(-10));
                // 82 - 120 = -38, raised to the lower limit of 7.5.
                Assert.Equal(7.5f, camera.FOV);
                Raise(form, "OnMouseWheel", Notches(20));
                // 7.5 + 240 = 247.5, cut to the upper limit of 170.
                Assert.Equal(170.0f, camera.FOV);

                Raise(Get<PictureBox>(form, "pictureBoxTL"), "OnMouseEnter", EventArgs.Empty);
                Raise(form, "OnMouseWheel", Notches(1));
                // Camera 1, selected by entering the top-left cell, has FOV 0, a flat view, and
                // the wheel leaves it at 0.
                Assert.Equal(0.0f, Camera(form, 1).FOV);
            }
        }
    }
}
