/*
 * Captures the camera of the active MicroStation viewport (focal length, limit, position, target
 * and view name) and keeps such records in a dictionary keyed by view name. The dictionary starts
 * empty, so GetAllCameraInfors must run before any lookup. Each run adds or replaces the entry for
 * whichever view is active at that moment. Position and target pass through mstnUtil.AdjustPoint
 * with the active model before they are stored. GetCameraInfor and GetAllViewNames only read the
 * dictionary.
 */
using Bentley.DgnPlatformNET;

using Bentley.GeometryNET;
using BIM2CAD.GeneralUtils.CoordUtils;
using System.Collections.Generic;
using System.Linq;

namespace BIMTranslator
{
    public class CameraInfor
    {
        public double FocalLength { get; set; }
        public double Limit { get; set; }
        public DPoint3d Position { get; set; }
        public DPoint3d Target { get; set; }
        public string Name { get; set; }
    }


    public class ViewCameraMgr
    {
        private Dictionary<string, CameraInfor> _AllCameras = new Dictionary<string, CameraInfor>();
        // 收集所有Builder中的相机信息
        public void GetAllCameraInfors()
        {
            Bentley.MstnPlatformNET.Session session = Bentley.MstnPlatformNET.Session.Instance;
            Bentley.DgnPlatformNET.DgnFile dgnFile = session.GetActiveDgnFile();

            IEnumerable<Bentley.DgnPlatformNET.NamedView> namedViews = dgnFile.GetNamedViews();
            foreach (Bentley.DgnPlatformNET.NamedView namedView in namedViews)
            {
                int namedViewNumber = namedView.GetViewInfo().ViewNumber;
            }

            IEnumerable<Bentley.DgnPlatformNET.ViewGroup> viewGroups = dgnFile.GetViewGroups();
            foreach (Bentley.DgnPlatformNET.ViewGroup viewGroup in viewGroups)
            {
                for (int iView = 0; iView < 8; ++iView)
                {
                    Bentley.DgnPlatformNET.ViewInfo viewInfo = viewGroup.GetViewInformation(iView);
                }
            }

            Bentley.DgnPlatformNET.DgnModel dgnModel = session.GetActiveDgnModel();

            Bentley.DgnPlatformNET.Viewport viewPort = Bentley.MstnPlatformNET.Session.GetActiveViewport();
            string viewName = viewPort.GetViewName();
            int viewNumber = viewPort.ViewNumber;

            CameraInfor cameraInfor = new CameraInfor();

            cameraInfor.Name = viewName;

            Bentley.DgnPlatformNET.CameraParameters cameraParameters = viewPort.GetCameraRoot();
            cameraInfor.FocalLength = (double)cameraParameters.FocalLength;
            cameraInfor.Limit = (double)cameraParameters.Limit;
            cameraInfor.Position = mstnUtil.AdjustPoint(dgnModel, cameraParameters.Position, false);

            // GetCameraTarget fills this point through its ref parameter, so the default value it
            // starts with only becomes meaningful after the call.
            Bentley.GeometryNET.DPoint3d targetPostion =new Bentley.GeometryNET.DPoint3d();
            viewPort.GetCameraTarget(ref targetPostion);
            cameraInfor.Target = mstnUtil.AdjustPoint(dgnModel, targetPostion, false);

            // Indexer assignment rather than Add, so capturing the same view name twice replaces
            // the earlier record instead of throwing.
            _AllCameras[viewName] = cameraInfor;
        }


        public CameraInfor GetCameraInfor(string viewName)
        {
            // Returns null for a view name that was never captured, so callers must check the
            // result before using it.
            if (_AllCameras.ContainsKey(viewName))
            {
                return _AllCameras[viewName];
            }
            return null;
        }

        public List<string> GetAllViewNames()
        {
            return _AllCameras.Keys.ToList();
        }
    }
}
