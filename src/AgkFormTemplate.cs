/*
 * Shows one AGK render surface as a four-view layout: a single live panel moves between four
 * quadrants, and each quadrant it leaves keeps a screenshot in its PictureBox. Entering a quadrant
 * with the mouse calls SwapAgkScreen, which captures the live panel, hides it, moves it there and
 * picks that quadrant's SCamera. A timer reapplies the current camera through CameraUpdate and
 * calls Agk.Sync, while dragging rotates the camera and the wheel changes its FOV.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AgkSharp;

namespace Workaround
{
    public partial class AgkFormTemplate : Form
    {
        /// <summary>
        /// Indexed by quadrant as SwapAgkScreen assigns it: 0 bottom-right, 1 top-left, 2
        /// top-right, 3 bottom-left.
        /// </summary>
        private SCamera[] Cameras { get; set; } = new SCamera[4];
        private int CurrentCamera = 0;
        /// <summary>
        /// Picture box whose quadrant the live panel now covers; it receives the snapshot when the
        /// panel moves away.
        /// </summary>
        private PictureBox CurrentPicbox = null;
        private bool init = false;
        private Timer agkSyncTimer = new Timer();
        private bool move_cam = false;
        /// <summary>
        /// Last mouse position during a drag, so each move adds only the change since the previous
        /// event.
        /// </summary>
        private Point down_pos;
        
        public AgkFormTemplate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Moves sprite 1 by 10 units; the other three button handlers do the same along their own
        /// axis and sign.
        /// </summary>
        private void ButtonUp_Click(object sender, EventArgs e)
        {
            Agk.SetSpritePosition(1, Agk.GetSpriteX(1), Agk.GetSpriteY(1) - 10);
        }

        private void ButtonDown_Click(object sender, EventArgs e)
        {
            Agk.SetSpritePosition(1, Agk.GetSpriteX(1), Agk.GetSpriteY(1) + 10);
        }

        private void ButtonLeft_Click(object sender, EventArgs e)
        {
            Agk.SetSpritePosition(1, Agk.GetSpriteX(1) - 10, Agk.GetSpriteY(1));
        }

        private void ButtonRight_Click(object sender, EventArgs e)
        {
            Agk.SetSpritePosition(1, Agk.GetSpriteX(1) + 10, Agk.GetSpriteY(1));
        }

        private void AgkFormTemplate_Shown(object sender, EventArgs e)
        {
            if (!init)
            {
                Agk.InitGL(AGKScreen.Handle);
                init = true;
                Agk.SetVirtualResolution(AGKScreen.Width, AGKScreen.Height);
                Agk.CreateObjectBox(1, 10, 10, 10); // 3D object to display

                // Camera 0 starts from AGK camera 1's current angles and FOV, so it stays a
                // perspective view; the others use FOV 0 and an ortho width of 40.
                Cameras[0] = new SCamera
                {
                    AngleX = Agk.GetCameraAngleX(1),
                    AngleY = Agk.GetCameraAngleY(1),
                    AngleZ = Agk.GetCameraAngleZ(1),
                    FOV = Agk.GetCameraFOV(1),
                    OrthoWidth = 40.0f
                };
                Cameras[1] = new SCamera
                {
                    AngleX = -90.0f,
                    AngleY = 0.0f,
                    AngleZ = 0.0f,
                    FOV = 0.0f,
                    OrthoWidth = 40.0f
                };
                Cameras[2] = new SCamera
                {
                    AngleX = 0.0f,
                    AngleY = -90.0f,
                    AngleZ = 0.0f,
                    FOV = 0.0f,
                    OrthoWidth = 40.0f
                };
                Cameras[3] = new SCamera
                {
                    AngleX = 0.0f,
                    AngleY = 0.0f,
                    AngleZ = 0.0f,
                    FOV = 0.0f,
                    OrthoWidth = 40.0f
                };
                CurrentCamera = 0;
                CurrentPicbox = pictureBoxBR;

                agkSyncTimer.Tick += agkSyncTimer_Tick;
                agkSyncTimer.Interval = 1000 / 30;
                agkSyncTimer.Start();

                MouseWheel += new MouseEventHandler(OnMouseWheel);

                // The live panel shares panel4's location; bringing it to the front keeps it above
                // the picture panels so CopyFromScreen grabs its pixels.
                AGKScreen.BringToFront();
                // Each Render captures the quadrant the panel sits on and then moves it on, so
                // bottom-right gets camera 0, then top-left, top-right and bottom-left in turn,
                // leaving the panel over the bottom-right.
                Render(pictureBoxTL);
                Render(pictureBoxTR);
                Render(pictureBoxBL);
                Render(pictureBoxBR);
                Render(pictureBoxBR);
            }
        }

        private void Render(PictureBox picbox)
        {
            CameraUpdate();
            Agk.Sync();
            SwapAgkScreen(picbox);
        }

        private void CameraUpdate()
        {
            if (!AGKScreen.Visible)
                AGKScreen.Show();

            Agk.SetCameraRotation(1, Cameras[CurrentCamera].AngleX, Cameras[CurrentCamera].AngleY, Cameras[CurrentCamera].AngleZ);
            Agk.SetCameraFOV(1, Cameras[CurrentCamera].FOV);

            Agk.SetCameraPosition(1, 0, 0, 0); // Always center camera position
            // The camera is reset to the origin and pulled 25 units back along its own Z, so it
            // faces the origin from distance 25 whatever its angles.
            Agk.MoveCameraLocalZ(1, -25);


            if (Cameras[CurrentCamera].FOV == 0.0f)
                Agk.SetCameraOrthoWidth(1, Cameras[CurrentCamera].OrthoWidth);
        }

        private void OnMouseWheel(object sender, MouseEventArgs e)
        {
            // FOV 0 marks a flat view; the wheel leaves it flat.
            if (Cameras[CurrentCamera].FOV == 0.0f)
                return;

            // A wheel delta of 120 changes FOV by 12; for example 10 minus 12 gives -2, which is
            // clamped to 7.5.
            Cameras[CurrentCamera].FOV += e.Delta / 10.0f;
            if (Cameras[CurrentCamera].FOV < 7.5f)
                Cameras[CurrentCamera].FOV = 7.5f;
            else if (Cameras[CurrentCamera].FOV > 170.0f)
                Cameras[CurrentCamera].FOV = 170.0f;
        }

        private void agkSyncTimer_Tick(object sender, System.EventArgs e)
        {
            CameraUpdate();
            Agk.Sync();
        }

        private void AGKScreen_MouseDown(object sender, MouseEventArgs e)
        {
            move_cam = true;
            down_pos = e.Location;
        }

        private void AGKScreen_MouseMove(object sender, MouseEventArgs e)
        {
            if (!move_cam)
                return;

            // Horizontal motion turns about Y and vertical about X, one degree per pixel: a
            // 5-pixel drag right adds 5 to AngleY.
            Cameras[CurrentCamera].AngleY += e.X - down_pos.X;
            Cameras[CurrentCamera].AngleX += e.Y - down_pos.Y;
            down_pos = e.Location;
        }

        private void AGKScreen_MouseUp(object sender, MouseEventArgs e)
        {
            move_cam = false;
        }

        private void pictureBox_MouseEnter(object sender, EventArgs e)
        {
            SwapAgkScreen((PictureBox)sender);
        }

        private void SwapAgkScreen(PictureBox picbox)
        {
            // Grab AGK window screenshot
            var bounds = AGKScreen.ClientRectangle;
            // CopyFromScreen works in screen coordinates and copies whatever is shown there, so
            // the panel must be visible and on top.
            var point = AGKScreen.PointToScreen(new Point(bounds.Left, bounds.Top));
            var bitmap = new Bitmap(bounds.Width, bounds.Height);

            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.CopyFromScreen(point, Point.Empty, bounds.Size);
            }
            // The old snapshot is disposed before the new bitmap replaces it, and the picture box
            // then holds the bitmap.
            CurrentPicbox.Image?.Dispose();
            CurrentPicbox.Image = bitmap;
            // Hiding reveals the snapshot underneath until CameraUpdate shows the panel again at
            // its new place.
            AGKScreen.Hide();

            AGKScreen.Location = picbox.Parent.Location;
            AGKScreen.Size = picbox.Parent.Size;
            CurrentPicbox = picbox;
            if (picbox == pictureBoxBR)
                CurrentCamera = 0;
            if (picbox == pictureBoxTL)
                CurrentCamera = 1;
            if (picbox == pictureBoxTR)
                CurrentCamera = 2;
            if (picbox == pictureBoxBL)
                CurrentCamera = 3;

            // Device size and virtual resolution follow the new quadrant so rendering fills the
            // moved panel.
            Agk.UpdateDeviceSize((uint)AGKScreen.Size.Width, (uint)AGKScreen.Size.Height);
            Agk.SetVirtualResolution(AGKScreen.Size.Width, AGKScreen.Size.Height);
        }
    }
}
