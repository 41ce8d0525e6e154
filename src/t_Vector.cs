using System;

/// <summary>
/// A point or direction in 3D; a value type, so copies never share state.
/// </summary>
struct t_Vector
{
    public double x, y, z;

    public t_Vector(double _x, double _y, double _z) { x = _x; y = _y; z = _z; }

    public static t_Vector operator +(t_Vector a, t_Vector b) { return new t_Vector(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static t_Vector operator -(t_Vector a, t_Vector b) { return new t_Vector(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static t_Vector operator *(t_Vector a, double f) { return new t_Vector(a.x * f, a.y * f, a.z * f); }
    public static t_Vector operator /(t_Vector a, double f) { return new t_Vector(a.x / f, a.y / f, a.z / f); }

    // instance forms, as t_MTgenerator calls them
    public t_Vector op_Addition(t_Vector b) { return this + b; }
    public t_Vector op_Multiply(double f) { return this * f; }

    public double abs() { return Math.Sqrt(x * x + y * y + z * z); }
    public t_Vector norm() { return this / abs(); }
    public string printS() { return "(" + x.ToString() + "," + y.ToString() + "," + z.ToString() + ")"; }
}
