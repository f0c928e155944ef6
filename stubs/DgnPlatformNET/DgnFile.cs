// Stand-in for the CAD host's design file, its models, named views and view groups
// (CameraInfor.cs): plain holders of what the host would have read from the file.
using System.Collections.Generic;

namespace Bentley.DgnPlatformNET
{
    public class DgnFile
    {
        public List<NamedView> NamedViews { get; } = new List<NamedView>();

        public List<ViewGroup> ViewGroups { get; } = new List<ViewGroup>();

        public IEnumerable<NamedView> GetNamedViews()
        {
            return NamedViews;
        }

        public IEnumerable<ViewGroup> GetViewGroups()
        {
            return ViewGroups;
        }
    }

    public class DgnModel
    {
        /// <summary>
        /// How many of the model's storage units make one meter.
        /// </summary>
        public double UnitsPerMeter { get; set; } = 1.0;
    }

    public class ViewInfo
    {
        public int ViewNumber { get; set; }
    }

    public class NamedView
    {
        public ViewInfo ViewInfo { get; set; } = new ViewInfo();

        public ViewInfo GetViewInfo()
        {
            return ViewInfo;
        }
    }

    public class ViewGroup
    {
        /// <summary>
        /// One entry per view window of the group, indexed by view number.
        /// </summary>
        public ViewInfo[] Views { get; } = new ViewInfo[8];

        public ViewInfo GetViewInformation(int viewNumber)
        {
            return Views[viewNumber];
        }
    }
}
