// Stand-in for the CAD host's view window and its camera (CameraInfor.cs): it holds the view's
// name, number, camera and target as the host would show them.
using Bentley.GeometryNET;

namespace Bentley.DgnPlatformNET
{
    public class CameraParameters
    {
        public double FocalLength { get; set; }

        public double Limit { get; set; }

        public DPoint3d Position { get; set; }
    }

    public class Viewport
    {
        public string ViewName { get; set; }

        public int ViewNumber { get; set; }

        public CameraParameters CameraRoot { get; set; } = new CameraParameters();

        public DPoint3d CameraTarget { get; set; }

        public string GetViewName()
        {
            return ViewName;
        }

        public CameraParameters GetCameraRoot()
        {
            return CameraRoot;
        }

        public void GetCameraTarget(ref DPoint3d target)
        {
            target = CameraTarget;
        }
    }
}
