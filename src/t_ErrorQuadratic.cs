using System;

namespace EQ
{
    /// <summary>
    /// Symmetric 4x4 plane quadric (Garland/Heckbert): for a plane n.p+d=0 with unit n it is
    /// (n,d)(n,d)^T, and the error of a point p is (p,1)Q(p,1)^T, the squared plane distance summed
    /// over all planes added in.
    /// </summary>
    class t_ErrorQuadratic
    {
        // upper triangle: a2 ab ac ad / b2 bc bd / c2 cd / d2
        public double a2, ab, ac, ad, b2, bc, bd, c2, cd, d2;

        public t_ErrorQuadratic() { }

        public t_ErrorQuadratic(double a, double b, double c, double d)
        {
            a2 = a * a; ab = a * b; ac = a * c; ad = a * d;
            b2 = b * b; bc = b * c; bd = b * d;
            c2 = c * c; cd = c * d;
            d2 = d * d;
        }

        public static t_ErrorQuadratic operator +(t_ErrorQuadratic p, t_ErrorQuadratic q)
        {
            t_ErrorQuadratic r = new t_ErrorQuadratic();
            r.a2 = p.a2 + q.a2; r.ab = p.ab + q.ab; r.ac = p.ac + q.ac; r.ad = p.ad + q.ad;
            r.b2 = p.b2 + q.b2; r.bc = p.bc + q.bc; r.bd = p.bd + q.bd;
            r.c2 = p.c2 + q.c2; r.cd = p.cd + q.cd;
            r.d2 = p.d2 + q.d2;
            return r;
        }

        public double error(t_Vector p)
        {
            return a2 * p.x * p.x + 2 * ab * p.x * p.y + 2 * ac * p.x * p.z + 2 * ad * p.x
                 + b2 * p.y * p.y + 2 * bc * p.y * p.z + 2 * bd * p.y
                 + c2 * p.z * p.z + 2 * cd * p.z
                 + d2;
        }

        /// <summary>
        /// The point of least error: solves the 3x3 part A p = -b (Cramer's rule); false where A is
        /// singular, relative to its size.
        /// </summary>
        public bool minPoint(ref t_Vector p)
        {
            double det = a2 * (b2 * c2 - bc * bc) - ab * (ab * c2 - bc * ac) + ac * (ab * bc - b2 * ac);
            double scale = Math.Max(a2, Math.Max(b2, c2));
            if (scale <= 0.0 || Math.Abs(det) <= 1e-10 * scale * scale * scale) return false;
            double rx = -ad, ry = -bd, rz = -cd;
            p.x = (rx * (b2 * c2 - bc * bc) - ab * (ry * c2 - bc * rz) + ac * (ry * bc - b2 * rz)) / det;
            p.y = (a2 * (ry * c2 - bc * rz) - rx * (ab * c2 - bc * ac) + ac * (ab * rz - ry * ac)) / det;
            p.z = (a2 * (b2 * rz - ry * bc) - ab * (ab * rz - ry * ac) + rx * (ab * bc - b2 * ac)) / det;
            return true;
        }
    }
}
