/*
 * Holds one view's rotation angles, perspective FOV and ortho width; CameraUpdate treats FOV 0 as
 * orthographic.
 */
namespace Workaround
{
    public class SCamera
    {
        public SCamera()
        {
            AngleX = 0; AngleY = 0; AngleZ = 0; FOV = 0;
        }

        public float FOV { get; set; }
        public float AngleX { get; set; }
        public float AngleY { get; set; }
        public float AngleZ { get; set; }
        public float OrthoWidth { get; set; }
    }
}
