/*
 * Checks the MathCore vector and matrix types, the linear solvers and the fitting routines against
 * cases whose exact answers are worked by hand. Each test also feeds degenerate input, such as
 * singular systems and too few, repeated or mismatched nodes, and pins the value the routine
 * returns instead of an answer.
 */
using MathCore;
using Xunit;

namespace HotExchager_Solver.Tests
{
    public class MathCoreTests
    {
        [Fact]
        public void VectorAndMatrixOperations()
        {
            // (1,2)+(3,-4)-(1,1) = (3,-3); a Norma of 6 matches the sum of absolute components,
            // not the Euclidean length of about 4.24.
            MyVector v = new MyVector(1, 2) + new MyVector(3, -4) - new MyVector(1, 1);
            Assert.Equal(3, v.A1);
            Assert.Equal(-3, v.A2);
            Assert.Equal(6, v.Norma);

            MyMatrix2x2 m = new MyMatrix2x2(1, 2, 3, 4);
            // Multiplying on the right by the swap matrix exchanges the columns of m, so
            // [[1,2],[3,4]] becomes [[2,1],[4,3]]; A11..A22 read row by row.
            MyMatrix2x2 p = m * new MyMatrix2x2(0, 1, 1, 0);
            Assert.Equal(new[] { 2.0, 1, 4, 3 }, new[] { p.A11, p.A12, p.A21, p.A22 });
            MyVector mv = m * new MyVector(1, 1);
            Assert.Equal(new[] { 3.0, 7 }, new[] { mv.A1, mv.A2 });
            // 1*4 - 2*3 = -2.
            Assert.Equal(-2, m.Det);

            // Invert changes m in place and reports success; m times the original matrix must then
            // be the identity.
            Assert.True(m.Invert());
            MyMatrix2x2 e = m * new MyMatrix2x2(1, 2, 3, 4);
            Assert.Equal(new[] { 1.0, 0, 0, 1 }, new[] { e.A11, e.A12, e.A21, e.A22 });
            // The second row is twice the first, so the determinant is 0 and Invert returns false.
            Assert.False(new MyMatrix2x2(1, 2, 2, 4).Invert());

            MyMatrix3x3 m3 = new MyMatrix3x3();
            Assert.Equal(1, m3.Det());
            m3.A12 = 2; m3.A13 = 3; m3.A21 = 4; m3.A23 = 5; m3.A31 = 6; m3.A32 = 7;
            // A new MyMatrix3x3 is the identity, so the diagonal stays 1; expanding along the
            // first row gives -34 + 52 + 66 = 84.
            Assert.Equal(1 * (1 - 35) - 2 * (4 - 30) + 3 * (28 - 6), m3.Det());
        }

        [Fact]
        public void LinearSolverFindsTheKnownSolution()
        {
            // 2x+y=5 and x+3y=10 give x=1, y=3.
            MyVector x = LinearSolver.Solve2x2(2, 1, 1, 3, 5, 10);
            Assert.Equal(1, x.A1, 9);
            Assert.Equal(3, x.A2, 9);

            MyMatrix3x3 a = new MyMatrix3x3();
            a.A11 = 2; a.A12 = 1; a.A13 = -1;
            a.A21 = -3; a.A22 = -1; a.A23 = 2;
            a.A31 = -2; a.A32 = 1; a.A33 = 2;
            // 2x+y-z=8, -3x-y+2z=-11, -2x+y+2z=-3 are solved by (2, 3, -1).
            MyVector3D r = LinearSolver.Solve3x3(a, new MyVector3D(8, -11, -3));
            Assert.Equal(2, r.X, 9);
            Assert.Equal(3, r.Y, 9);
            Assert.Equal(-1, r.Z, 9);
            // A11 still reads 2 after solving, so the caller's matrix is left as it was.
            Assert.Equal(2, a.A11);

            // A singular system returns the zero vector rather than throwing.
            Assert.Equal(0, LinearSolver.Solve2x2(1, 2, 2, 4, 1, 1).Norma);
            MyMatrix3x3 s = new MyMatrix3x3();
            s.A22 = 0;
            Assert.Equal(0, LinearSolver.Solve3x3(s, new MyVector3D(1, 1, 1)).Norma);
        }

        [Fact]
        public void LagrangeGoesThroughItsNodes()
        {
            AproximationEx ap = new AproximationEx();
            Assert.Equal(0, ap.Lagrang(1));
            // The nodes lie on y = x^2 + x + 1, so the result is 3 at x=1 and 13 at x=3, which is
            // past the last node.
            ap.SetLagrangControlPoints(new double[] { 0, 1, 2 }, new double[] { 1, 3, 7 });
            Assert.Equal(3, ap.Lagrang(1), 9);
            Assert.Equal(13, ap.Lagrang(3), 9);
            ap.SetLagrangControlPoints(new double[] { 5 }, new double[] { 4 });
            Assert.Equal(4, ap.Lagrang(100));
            // Two x values with one y give 0, as when no points are set.
            ap.SetLagrangControlPoints(new double[] { 0, 1 }, new double[] { 1 });
            Assert.Equal(0, ap.Lagrang(1));
        }

        [Fact]
        public void TrendLines()
        {
            // Slope first, then intercept: points on y = 2x + 1 give {2, 1}.
            double[] a = AproximationEx.LinearTrend(new double[] { 0, 1, 2, 3 }, new double[] { 1, 3, 5, 7 });
            Assert.Equal(2, a[0], 9);
            Assert.Equal(1, a[1], 9);
            Assert.Equal(new double[] { 0, 4 }, AproximationEx.LinearTrend(new double[] { 2 }, new double[] { 4 }));
            Assert.Null(AproximationEx.LinearTrend(new double[] { 1 }, new double[0]));

            // (2,3) and (3,1.5) lie on y = 3/(x-1), and with third argument 1 the result is that
            // numerator, 3.
            Assert.Equal(3, AproximationEx.HyperbolicTrend(new double[] { 2, 3 }, new double[] { 3, 1.5 }, 1), 9);
            Assert.Equal(1, AproximationEx.HyperbolicTrend(null, null, 1));
        }

        [Fact]
        public void ExpApproximateRecoversTheCoefficients()
        {
            double[] x = { 2, 3, 5 };
            double[] y = new double[3];
            // Samples of y = 2*exp(3/(x-1)); a shift of 1 lets the fit recover A=2 and B=3.
            for (int i = 0; i < 3; i++) y[i] = 2 * System.Math.Exp(3 / (x[i] - 1));
            double A, B;
            AproximationEx.ExpApproximate(x, y, 1, out A, out B);
            Assert.Equal(2, A, 9);
            Assert.Equal(3, B, 9);

            // The shift 3 equals a node, where x-3 is zero; the result is A=1, B=1.
            AproximationEx.ExpApproximate(x, y, 3, out A, out B);
            Assert.Equal(new[] { 1.0, 1 }, new[] { A, B });
            AproximationEx.ExpApproximate(new double[] { 2 }, new double[] { 5 }, 1, out A, out B);
            Assert.Equal(5, A * System.Math.Exp(B / (2 - 1)), 9);
        }

        [Fact]
        public void Spline2ThroughKnownPoints()
        {
            // y = 0.1x^2 + x is the parabola the spline starts with, so it holds on every segment;
            // the nodes come unsorted and are sorted in place.
            double[] x = { 3, 0, 2, 1 };
            double[] y = { 3.9, 0, 2.4, 1.1 };
            // 0.1*2.5^2 + 2.5 = 3.125.
            Assert.Equal(3.125, AproximationEx.Spline2(x, y, 2.5), 9);
            Assert.Equal(new double[] { 0, 1, 2, 3 }, x);
            Assert.Equal(new double[] { 0, 1.1, 2.4, 3.9 }, y);
            Assert.Equal(0.525, AproximationEx.Spline2(x, y, 0.5), 9);
            // Past the last node the parabola continues: 0.1*16 + 4 = 5.6.
            Assert.Equal(5.6, AproximationEx.Spline2(x, y, 4), 9);

            Assert.Equal(4, AproximationEx.Spline2(new double[] { 3, 1 }, new double[] { 6, 2 }, 2));
            // With only two nodes, x=9 returns the last y, 6.
            Assert.Equal(6, AproximationEx.Spline2(new double[] { 1, 3 }, new double[] { 2, 6 }, 9));
            Assert.Equal(0, AproximationEx.Spline2(new double[] { 1, 1, 2 }, new double[] { 1, 2, 3 }, 1));
        }
    }
}
