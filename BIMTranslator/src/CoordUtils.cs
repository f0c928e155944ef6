using Bentley.DgnPlatformNET;
using Bentley.GeometryNET;
using BIMTranslator;

namespace BIM2CAD.GeneralUtils.CoordUtils
{
    public static class mstnUtil
    {
        /// <summary>
        /// Converts a point from the model's storage units into meters, the export's units; with
        /// bScale it is also multiplied by ExportMeshUtil.settings.Scale, the scale the meshes get
        /// when the base-point offset is on.
        /// </summary>
        public static DPoint3d AdjustPoint(DgnModel dgnModel, DPoint3d point, bool bScale)
        {
            double scale = bScale ? ExportMeshUtil.settings.Scale : 1;
            return new DPoint3d(point.X * scale / dgnModel.UnitsPerMeter, point.Y * scale / dgnModel.UnitsPerMeter, point.Z * scale / dgnModel.UnitsPerMeter);
        }
    }
}
