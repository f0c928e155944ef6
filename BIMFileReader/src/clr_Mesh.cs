using System.Collections.Generic;

namespace BIMFileReader
{
    /// <summary>
    /// The managed copy of one native mesh that the reader hands to the add-in: flat x,y,z
    /// coordinates and normals, u,v coordinates, per-corner index arrays, the face of each corner,
    /// the placements (3x4 row-order transforms) and the elements placed with each of them.
    /// </summary>
    public class clr_Mesh
    {
        public double[] coordinates = new double[0];
        public int faceCount;
        public int[] faceIndexAll = new int[0];
        public int[] indexAll = new int[0];
        public double[] uvCoordinates = new double[0];
        public int[] uvIndexAll = new int[0];
        public ulong identifiedMeshId;
        public double[] normals = new double[0];
        public int[] normalIndexAll = new int[0];
        public cliext.vector<cliext.vector<double>> transforms = new cliext.vector<cliext.vector<double>>();
        public double[] minPt = new double[3];
        public double[] maxPt = new double[3];
        public Dictionary<int, List<int>> transformToElementsID = new Dictionary<int, List<int>>();
        public int[] color = new int[3];
        public double transparency;
        public double textureAngle;
        public double textureUVScale;
        public double textureUScale;
        public double textureVScale;
        public string textureFilePath = string.Empty;
        public ulong meshId;
    }
}
