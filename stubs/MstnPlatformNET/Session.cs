// Stand-in for the CAD host's session (CameraInfor.cs): it holds the active file, model and
// viewport, set by whoever plays the host.
using Bentley.DgnPlatformNET;

namespace Bentley.MstnPlatformNET
{
    public sealed class Session
    {
        public static Session Instance { get; } = new Session();

        public static Viewport ActiveViewport { get; set; }

        public DgnFile ActiveDgnFile { get; set; }

        public DgnModel ActiveDgnModel { get; set; }

        public DgnFile GetActiveDgnFile()
        {
            return ActiveDgnFile;
        }

        public DgnModel GetActiveDgnModel()
        {
            return ActiveDgnModel;
        }

        public static Viewport GetActiveViewport()
        {
            return ActiveViewport;
        }
    }
}
