/*
 * Declares the Channel enum and one interface whose members an implementing class must supply.
 * These members are read-write input values, get-only limits, processing methods that return
 * HotRecord, lookups keyed by a name string, XML read and write, and asynchronous-mode flags. Only
 * signatures are declared, so every result and any required call order come from the implementing
 * class.
 */
using PhisicsDependency;
using System.Collections;
using System.Windows.Forms;
using Utility;

namespace TalveNex
{
	/// <summary>
	/// The values are set explicitly, so casting a member to int gives 0, 1 or 2 even if the
	/// members are reordered.
	/// </summary>
	public enum Channel {TL = 0, TM = 1, TK = 2};

	public interface Solver_Base
	{
		int SearchProperty {get;set;}
		string[] ExcludeList {get;set;}
		/// <summary>
		/// Get-only members such as this one, MinRe, Wmax and SolutionCounter cannot be assigned
		/// through the interface; only the implementation sets them.
		/// </summary>
		int MinChannels {get;}
		double MinRe {get;}
		HotExchanger CreateHotExchanger(HotExchanger he);

		/// <summary>
		/// Passed by ref, so an implementation may assign a different manager object back into the
		/// caller's variable.
		/// </summary>
		void SetManager(ref PhisicFeatureManager manager);
		bool HeatChoose(int index);
		bool AirHeatChoose(int index);
		HotRecord ProcessSimple(int nHeIndex, int nConfigIndex, int nCount, int HotIndex, int ColdIndex);
		/// <summary>
		/// The two count parameters after nHeIndex carry the same letters as Channel members.
		/// </summary>
		HotRecord ProcessTKTM(int nHeIndex, int nTK, int nTM, int HotIndex, int ColdIndex);
		HotRecord ProcessTMTL(int nHeIndex, int nTL, int nTM, int HotIndex, int ColdIndex);
		bool PerformChoosing();
		bool AirChoosing();

		/// <summary>
		/// ArrayList is untyped, so readers must cast each element and the compiler checks no
		/// element type; HotExchangerList works the same way.
		/// </summary>
		ArrayList Solution {get; set;}

		double Q {get; set;}
		double OutDQ {get; set;}
		double dQ {get;set;}
		double T1 {get;set;}
		double T2 {get;set;}
		double T3 {get;set;}
		double T4 {get;set;}
		double Ts {get;set;}
		double G1 {get;set;}
		double G2 {get;set;}
		double LambdaP {get;set;}
		double LambdaHot {get;set;}
		double LambdaCold {get;set;}
		double RoHot {get;set;}
		double RoCold {get;set;}
		double VfHot {get;set;}
		double VfCold {get;set;}
		double VwHot {get;set;}
		double VwCold {get;set;}
		double CpHot {get;set;}
		double CpCold {get;set;}
		double DeltaPHot {get;set;}
		double DeltaPCold {get;set;}
		double DeltaAirP {get;set;}
		int MaxPowerIndex {get;set;}

		double Rolt {get;set;}
		double Wmin {get;set;}
		double Wmax {get;}
		double A {get;set;}

		string ShellHotName {get;set;}
		string ShellColdName {get;set;}
		int DFrame {get;set;}

		ArrayList HotExchangerList {get;set;}

		HotFeatures GetHotFeaturesByName(string Name);
		int GetMaxChannelsByName(string Name);
		double GetChannelVolume(string HeName);
		double GetDy(string Name);
		int GetMaxChannels(string Name);
		int GetIndexByName(string HeName);
		/// <summary>
		/// This overload takes a name string and the next takes a HotExchanger object, with the
		/// same two int arguments.
		/// </summary>
		int GetMaxPlanes(string HeName, int nPlanes, int nMaxPowerIndex);
		int GetMaxPlanes(HotExchanger HeatExchnager, int nPlanes, int nMaxPowerIndex);
		int GetFrameIndex(string HeName, int nPlanes, int nMaxPowerIndex);

		int ShellHotIndex {get;set;}
		int ShellColdIndex {get;set;}
		int ShellHotProc {get; set;}
		int ShellColdProc {get;set;}

		void WriteXML(string PathShema, string PathContent);
		void ReadXML(string PathShema, string PathContent);

		double Kmax {get;set;}
		int ZFactor {get;set;}

		void DeleteBigSize();
		void DeleteTinkered();
		void AddMainList();
		void AddTinkeredHE();
		void AddBigSize();
		void BeginIC();
		void EndIC();

		double Xin {get;set;}
		double Xout {get;set;}
		bool IsXin();
		bool IsXout();
		HotRecord AirProcessSimple(int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex);
		HotRecord AirProcessSimple2(int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex);
		HotRecord AirProcess(bool bXin, double Xin, int nHeIndex, int nConfigIndex, int N, int HotIndex, int ColdIndex);

		/// <summary>
		/// MyDoEvents comes from the Utility namespace and reaches the implementation only through
		/// this call.
		/// </summary>
		void SetDoEvents(MyDoEvents myDoEvents);
		bool AsyncMode {get;set;}
		bool AsyncStop {get;set;}
		int SolutionCounter {get;}
		bool ForwardFlow {get;set;}
	}
}
