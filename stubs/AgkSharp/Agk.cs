// Stand-in for AgkSharp, the engine's C# wrapper over a native Windows library, which no registry
// serves. It keeps the state that the form sets and draws each box's edges as camera 1 sees them,
// so that the program runs; it is not the engine.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace AgkSharp
{
    public static class Agk
    {
        private class Camera
        {
            public float[] Position = new float[3];
            public float[] Angle = new float[3];
            public float FOV = 70.0f;
            public float OrthoWidth = 40.0f;
        }

        private static readonly Dictionary<uint, Camera> cameras = new Dictionary<uint, Camera>();
        private static readonly Dictionary<uint, float[]> boxes = new Dictionary<uint, float[]>();
        private static readonly Dictionary<uint, PointF> sprites = new Dictionary<uint, PointF>();
        private static IntPtr window;
        private static float deviceWidth, deviceHeight, virtualWidth, virtualHeight;

        private static Camera Cam(uint id)
        {
            if (!cameras.ContainsKey(id))
                cameras[id] = new Camera();
            return cameras[id];
        }

        public static void InitGL(IntPtr handle)
        {
            // Unlike AgkSharp's InitGL, which sets up the engine's rendering on the window, this
            // stub only keeps the handle and takes the device size from the control's client area.
            window = handle;
            var size = Control.FromHandle(handle).ClientSize;
            UpdateDeviceSize((uint)size.Width, (uint)size.Height);
        }

        public static void UpdateDeviceSize(uint width, uint height)
        {
            deviceWidth = width;
            deviceHeight = height;
        }

        public static void SetVirtualResolution(int width, int height)
        {
            virtualWidth = width;
            virtualHeight = height;
        }

        public static void CreateObjectBox(uint id, float width, float height, float length)
        {
            boxes[id] = new[] { width, height, length };
        }

        public static float GetCameraAngleX(uint id) { return Cam(id).Angle[0]; }
        public static float GetCameraAngleY(uint id) { return Cam(id).Angle[1]; }
        public static float GetCameraAngleZ(uint id) { return Cam(id).Angle[2]; }
        public static float GetCameraFOV(uint id) { return Cam(id).FOV; }
        public static float GetCameraOrthoWidth(uint id) { return Cam(id).OrthoWidth; }
        public static float GetCameraX(uint id) { return Cam(id).Position[0]; }
        public static float GetCameraZ(uint id) { return Cam(id).Position[2]; }

        public static void SetCameraRotation(uint id, float x, float y, float z)
        {
            Cam(id).Angle = new[] { x, y, z };
        }

        public static void SetCameraFOV(uint id, float fov) { Cam(id).FOV = fov; }
        public static void SetCameraOrthoWidth(uint id, float width) { Cam(id).OrthoWidth = width; }

        public static void SetCameraPosition(uint id, float x, float y, float z)
        {
            Cam(id).Position = new[] { x, y, z };
        }

        // Moves along the camera's own forward axis, local Z turned by its rotation.
        public static void MoveCameraLocalZ(uint id, float amount)
        {
            var cam = Cam(id);
            var forward = ToWorld(cam, new[] { 0f, 0f, 1f });
            for (int i = 0; i < 3; i++)
                cam.Position[i] += forward[i] * amount;
        }

        public static void SetSpritePosition(uint id, float x, float y) { sprites[id] = new PointF(x, y); }
        public static float GetSpriteX(uint id) { return sprites.ContainsKey(id) ? sprites[id].X : 0; }
        public static float GetSpriteY(uint id) { return sprites.ContainsKey(id) ? sprites[id].Y : 0; }

        // Turns v by deg degrees around axis 0 (X), 1 (Y) or 2 (Z).
        private static void Turn(float[] v, int axis, float deg)
        {
            double r = deg * Math.PI / 180.0, c = Math.Cos(r), s = Math.Sin(r);
            int a = (axis + 1) % 3, b = (axis + 2) % 3;
            float va = v[a], vb = v[b];
            v[a] = (float)(va * c - vb * s);
            v[b] = (float)(va * s + vb * c);
        }

        private static float[] ToWorld(Camera cam, float[] v)
        {
            Turn(v, 2, cam.Angle[2]);
            Turn(v, 0, cam.Angle[0]);
            Turn(v, 1, cam.Angle[1]);
            return v;
        }

        private static float[] ToCamera(Camera cam, float[] v)
        {
            for (int i = 0; i < 3; i++)
                v[i] -= cam.Position[i];
            Turn(v, 1, -cam.Angle[1]);
            Turn(v, 0, -cam.Angle[0]);
            Turn(v, 2, -cam.Angle[2]);
            return v;
        }

        // Clears the window and draws the edges of each box as camera 1 sees it.
        public static void Sync()
        {
            var control = Control.FromHandle(window);
            if (control == null)
                return;
            var cam = Cam(1);
            using (var g = control.CreateGraphics())
            using (var pen = new Pen(Color.White))
            {
                g.Clear(Color.Black);
                g.ScaleTransform(deviceWidth / virtualWidth, deviceHeight / virtualHeight);
                // Each box is drawn centred on the origin with no rotation, because the stub keeps
                // only its size; the engine draws objects where they are placed.
                foreach (var size in boxes.Values)
                {
                    var corners = new float[8][];
                    for (int i = 0; i < 8; i++)
                        corners[i] = ToCamera(cam, new[] {
                            ((i & 1) - 0.5f) * size[0], (((i >> 1) & 1) - 0.5f) * size[1], (((i >> 2) & 1) - 0.5f) * size[2] });
                    for (int i = 0; i < 8; i++)
                        for (int bit = 1; bit < 8; bit <<= 1)
                            if ((i & bit) == 0)
                                DrawEdge(g, pen, cam, corners[i], corners[i | bit]);
                }
            }
        }

        private static void DrawEdge(Graphics g, Pen pen, Camera cam, float[] p, float[] q)
        {
            PointF a, b;
            // An edge with either end no more than 0.1 in front of the camera is dropped whole,
            // where the engine's renderer would clip it.
            if (Project(cam, p, out a) && Project(cam, q, out b))
                g.DrawLine(pen, a, b);
        }

        // Perspective with the FOV, or flat with the ortho width when the FOV is 0.
        private static bool Project(Camera cam, float[] v, out PointF point)
        {
            float scale;
            if (cam.FOV == 0)
                scale = virtualWidth / cam.OrthoWidth;
            else if (v[2] > 0.1f)
                scale = (float)(virtualHeight / 2 / Math.Tan(cam.FOV * Math.PI / 360.0)) / v[2];
            else
            {
                point = PointF.Empty;
                return false;
            }
            point = new PointF(virtualWidth / 2 + v[0] * scale, virtualHeight / 2 - v[1] * scale);
            return true;
        }
    }
}
