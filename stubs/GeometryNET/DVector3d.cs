// Stand-in for the host's geometry library: a 3D vector (ExportMeshUtil's STL facet normal).
using System;

namespace Bentley.GeometryNET
{
    public struct DVector3d
    {
        public double X;
        public double Y;
        public double Z;

        private DVector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>
        /// The vector from one point to another.
        /// </summary>
        public DVector3d(DPoint3d from, DPoint3d to)
            : this(to.X - from.X, to.Y - from.Y, to.Z - from.Z)
        {
        }

        public DVector3d CrossProduct(DVector3d other)
        {
            return new DVector3d(Y * other.Z - Z * other.Y, Z * other.X - X * other.Z, X * other.Y - Y * other.X);
        }

        /// <summary>
        /// Gives the unit vector and this vector's length; a zero vector cannot be normalized, so
        /// it returns false and gives itself.
        /// </summary>
        public bool TryNormalize(out DVector3d result, out double length)
        {
            length = Math.Sqrt(X * X + Y * Y + Z * Z);
            if (length == 0.0)
            {
                result = this;
                return false;
            }
            result = new DVector3d(X / length, Y / length, Z / length);
            return true;
        }
    }
}
