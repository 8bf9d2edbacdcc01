/*
 * Chooses between two air-process solvers based on a flag and an input value, passing the
 * remaining indices through unchanged.
 */
using TalveNex;

namespace GalsaVan
{
    public partial class Solver:Solver_Base
    {
        public HotRecord AirProcess(bool bXin, double Xin,int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex)
        {
            // Only when bXin is true and Xin is below 1 (for example 0.5) does AirProcessSimple2
            // run; Xin of 1 or more, or a false flag, falls to AirProcessSimple.
            if (bXin&&Xin <1)return AirProcessSimple2(nHeIndex, nConfigIndex, N, HotIndex, ColdIndex);
            else
            return AirProcessSimple(nHeIndex, nConfigIndex, N, HotIndex, ColdIndex);
        }
    }
}
