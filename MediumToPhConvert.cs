/*
 * Turns tabulated medium properties into dependency objects that can be evaluated. GetDependancy
 * reads a medium's approximation type and builds the matching IDependency from its X and Y arrays.
 * GetPh calls it for the manager's four media in index order and puts the results, with the
 * temperature range, into one PhisicFeatures.
 */
using Utility;
using PhisicsDependency;
using MathCore;

namespace HotExchager_Solver
{
    class MediumToPhConvert
    {
        /// <summary>
        /// Aprox is tested in a fixed chain, and any value not matched falls through to Spline2, so
        /// the returned dependency is never null.
        /// </summary>
        static public PhisicsDependency.IDependency GetDependancy(MyMedium Medium, double MinT)
        {
            double A = 0, B = 0;
            IDependency dep =null;
            //Что нужно делать. 
            //Прежде всего мы должны определить функцию, с которой нам с работать.
            //Для этого нам нужно определить какой класс будет ее представлять, а так же
            //какую аппроксимацию нам необходимо реализовать создавая экземпляр этого класса
            if (Medium.Aprox == Aproximation.PolynomialCoeff)
            {
                dep = new PolynomialDependency();
                // In PolynomialCoeff mode X holds coefficients, not points, and they are passed in
                // reverse order: X = {2, 3, 5} becomes a = {5, 3, 2}.
                int l = Medium.X.Length;
                double[] a = new double[l];
                for (int i = 0; i < l; i++)
                    a[i] = Medium.X[l-i-1];
                (dep as PolynomialDependency).SetCoeff(a);
            }
            else
            {
                if (Medium.Aprox == Aproximation.PolynomialPoint)
                {
                    dep = new PhisicsDependency.Lagrang();
                    (dep as PhisicsDependency.Lagrang).SetControlPoints(Medium.X, Medium.Y);

                }
                else
                {
                    if (Medium.Aprox == Aproximation.LinearTrend)
                    {
                        dep = new PolynomialDependency();
                        // The trend fit turns the point set into polynomial coefficients, so a
                        // fitted line is evaluated by the same class as coefficients given
                        // directly.
                        double[] a = AproximationEx.LinearTrend(Medium.X,Medium.Y);
                        (dep as PolynomialDependency).SetCoeff(a);
                        
                    }
                    else
                    {
                        if (Medium.Aprox == Aproximation.HyperbolicTrend)
                        {
                            dep = new ExpHyperbolic();
                            // C sits two below the manager's minimum temperature, so MinT 10 gives
                            // C 8. The same C is used in the fit and stored on the result.
                            double C = MinT - 2.0;
                            AproximationEx.ExpApproximate(Medium.X, Medium.Y, C, out A, out B);
                            (dep as ExpHyperbolic).A = A;
                            (dep as ExpHyperbolic).B = B;
                            (dep as ExpHyperbolic).C = C;
                        }
                        else
                        {
                            if (Medium.Aprox == Aproximation.Lines)
                            {
                                dep = new PhisicsDependency.Lines();
                                (dep as PhisicsDependency.Lines).SetControlPoints(Medium.X, Medium.Y);

                            }
                            else
                            {
                                dep = new PhisicsDependency.Spline2();
                                (dep as PhisicsDependency.Spline2).SetControlPoints(Medium.X, Medium.Y);
                            }
                        }
                    }
                }
            }

            return dep;
        }
        static public PhisicsDependency.PhisicFeatures GetPh(MyManagerMedium manager)
        {
            PhisicsDependency.PhisicFeatures ph = new PhisicsDependency.PhisicFeatures();
            ph.Name = manager.Name;
            ph.MinT = manager.MinT;
            ph.MaxT = manager.MaxT;
            // Media are read by position: 0 for Ro, 1 for Cp, 2 for Lambda, and 3 for the
            // dependency combined with Ro in VfCommon. A manager holding them in another order
            // would set the wrong properties.
            MyMedium m0 = manager.GetMedium(0);
            IDependency dep_ro = GetDependancy(m0, manager.MinT);
            MyMedium m1 = manager.GetMedium(1);
            IDependency dep_cp = GetDependancy(m1, manager.MinT);
            MyMedium m2 = manager.GetMedium(2);
            IDependency dep_lambda = GetDependancy(m2, manager.MinT);
            MyMedium m3 = manager.GetMedium(3);
            IDependency dep_common = GetDependancy(m3, manager.MinT);
            // One VfCommon instance, built from medium 3 and the Ro dependency, is handed to both
            // SetVf and SetVw.
            PhisicsDependency.VfCommon vf = new PhisicsDependency.VfCommon();
            vf.SetDep(dep_common, dep_ro);

            ph.SetRo(dep_ro);
            ph.SetCp(dep_cp);
            ph.SetLambda(dep_lambda);
            ph.SetVf(vf);
            ph.SetVw(vf);
            return ph;
        }
    }
}
