/*
 * Holds a mutable three-component vector whose Normalize scales it in place to unit length, using
 * its Euclidean length.
 */
using System;

namespace BIMTranslator.Utils
{
    public class Vector3D
    {
        public double x, y, z;

        private Vector3D(double dx, double dy, double dz)
        {         
            x = dx;
            y = dy;
            z = dz;
        }

        private double Length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        private Vector3D Normalize()
        {
            double length = Length();
            // Leaves zero vectors untouched, which avoids dividing by zero; for example (3,4,0)
            // has length 5 and becomes (0.6,0.8,0).
            if (length != 0 && length != 1)
            {
                x /= length;
                y /= length;
                z /= length;
            }
            return this;
        }
    }
}
