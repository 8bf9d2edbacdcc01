/*
 * Turns the form's inputs into solver settings, runs a heat-exchanger selection, and writes one
 * chosen solution into a report DataRow. GetParams checks the main text boxes and loads pressure
 * losses and fluid properties onto a solver, recording any problem as a message in m_LastError.
 * GetSimpleSolution then decides by the exact text of that message whether to abort or recover,
 * and runs the search. For the two-stage (ГВС) case, Recalc splits the load and fills the m_T11,
 * m_T21, m_T2, m_B11, m_P21 and m_P22 fields, and TwoStepSolution later builds both stage solvers
 * from those fields, so Recalc must run first.
 */
using System;
using TalveNex;
using PhisicsDependency;
using System.Windows.Forms;
using Utility;
using System.Data;
namespace HotExchager_Solver
{
	public partial class frmELSALIO : System.Windows.Forms.Form
	{
		/// <summary>
		/// Заполнение одной записи в базе данных
		/// </summary>
		/// <param name="dr">Указатель на строку</param>
		/// <param name="solver">Солвер</param>
		/// <param name="re">Указатель на запись</param>
		/// <param name="he">Указатель на ПТО</param>

		private void FillDataRow(ref DataRow dr, ref TalveNex.Solver_Base solver, ref TalveNex.HotRecord re,ref TalveNex.HotExchanger he)
		{
			string name=he.Name;
			// The summed hot-side losses are divided by 98067/10, the reverse of what GetParams
			// multiplies by when comboP index 1 is chosen. For example, a sum of 49033.5 gives
			// 5.0.
			dr["R1"]=(re.dPpHot+re.dPcHot)*10/98067.0;
			dr["R2"]=(re.dPpCold+re.dPcCold)*10/98067.0;
			dr["X"]=re.OutDQ;
			dr["PTOType"]=(he.PTOType==0)?"НН№":"SL";
            // For PTOType 0 the first three characters of the name are dropped, so "HH-43" gives
            // "43"; other types drop two characters. A shorter name makes Substring throw.
            dr["UsePTOSize"] = (he.PTOType == 0) ? he.Name.Substring(3) : he.Name.Substring(2);
			// The first else pairs with the inner if and the second else with the outer one. Type
			// 0 gets 0.6 only for the two named models at MaxPowerIndex 1, otherwise 0.5; all
			// other types get 0.4.
			if(he.PTOType == 0)
              if ((name == "HH-43" || name == "HH-65") && solver.MaxPowerIndex == 1)
                    dr["PlateThickness"] = "0.6";
                else
					dr["PlateThickness"] = "0.5";
			else
                dr["PlateThickness"] = "0.4";

			dr["HeatTransfetFactor"]=re.Ki*860/1000.0;
			dr["CalcTransferRate"]=re.K*860/1000.0;
			dr["PlateMaterialId"]=m_PlaneManager.GetName(0).Replace(" ","");
			dr["GasketMaterialId"]=c_DefaultWrapper;
			dr["T1"]=GetDoubleDigital(solver.T1,1); 
			dr["T2"]=GetDoubleDigital(solver.T2,1);
			dr["T3"]=GetDoubleDigital(solver.T3,1);
			dr["T4"]=GetDoubleDigital(solver.T4,1);
			FillG(ref dr,ref solver);
			dr["Q"]=solver.Q*0.86;
			// This test uses MaxPowerIndex 0, while plate thickness above tests for 1. The named
			// type-0 models at index 0 get 10/15, other type-0 models get 16/23, and every other
			// type gets 25/25.
			if(he.PTOType == 0)
			{
				if ((name == "HH-43" || name == "HH-65") && solver.MaxPowerIndex == 0)
				{
					dr["P"]=10;
					dr["TestPressure"]=15;
				}
				else
				{
					dr["P"]=16;
					dr["TestPressure"]=23;
				}
			}
			else
			{
				dr["P"]=25;
				dr["TestPressure"]=25;
			}
			dr["T"]=(he.PTOType==0)?150:200;
			if(he.PTOType == 0)
			{
			  // Only the exact string "TO" maps to the "ТО" label; any other value, null included,
			  // gives "ТС".
			  if (re.FrameType == "TO")
					dr["FrameType"]="ТО"; 
			  else 
					dr["FrameType"]="ТС";
			}
			else
			{
				dr["FrameType"]=he.FrameType; 
			}
			// Plates are the channels plus the TM channels plus one. For example, 20 + 10 + 1
			// gives 31 plates.
			int plt=re.ChannelsCount+re.ChannelCount_TM+1;
			dr["PlatesNum"]=plt;
			if(!re.Mixed)
					dr["Arrangement"]=re.ChannelType.ToString(); 
			else 
			{
				if (re.ChannelType1 == Channel.TK)
				{
					dr["Arrangement"]="TKTM";
					// The percent is the share of TM channels among all channels (plt - 1). For
					// example, 10 / 30 × 100 = 33.33 before RoundVal.
					double pr=(double)re.ChannelCount_TM/(double)(plt-1)*100.0;
					dr["Percent"]= RoundVal(pr);
				}
				else
				{
					dr["Arrangement"]="TMTL";
					// TMTL takes ChannelsCount as the share instead. For example, 20 / 30 × 100 =
					// 66.67.
					double pr = (double)re.ChannelsCount /(double)(plt - 1) * 100.0;
					dr["Percent"]= RoundVal(pr);
				}
			}
			dr["HeatExchangeSurface"]=re.Square;
			dr["EffectiveSurface"]=re.Square;
			double weight;
			// Type 0 computes the weight from the plate count and the form's material and gasket
			// names. Other types read the precomputed Weight16 table at the solution index and
			// ignore the plate count.
			if (he.PTOType == 0)
			{
				weight = he.GetWeight(plt, m_PlaneManager.GetName(0), m_WrapperName, solver.MaxPowerIndex, 0);
			}
			else
			{
				weight = he.Weight16[0,he.TP.SolutionIndex];
			}
			dr["NetWeight"] = weight;
			dr["VelocityInPortHot"]= GetDoubleDigital(re.WPHot,2);
			dr["VelocityInPortCold"]= GetDoubleDigital(re.WPCold,2);
			double length =0;
			HotFeatures features=solver.GetHotFeaturesByName(name);
			// Type 0 treats FrameIndex as 1-based, so it subtracts one. Other types index directly
			// by SolutionIndex. The L10 table is used only for the named models at MaxPowerIndex
			// 0, the same case that gets P = 10 above.
			if (he.PTOType == 0)
			{
			    if (name == "HH-43" || name == "HH-65")
			    {
			        if (solver.MaxPowerIndex == 0)
			        {
			            int[] lLen = features.L10;
			            length = lLen[re.FrameIndex - 1];
			        }
			        else
			        {
			            int[] lLen = features.L16;
			            length = lLen[re.FrameIndex - 1];
			        }
			    }
			    else
			    {
			        int[] lLen = features.L16;
			        length = lLen[re.FrameIndex - 1];
			    }
			}
			else
			{
			    int[] lLen = features.L16;
			    length = lLen[he.TP.SolutionIndex];
			}

			dr["FrameLength"]= length;
			dr["MaxPlateCount"]=solver.GetMaxPlanes(name,plt,solver.MaxPowerIndex);
			dr["MaxWorkTemp"]=(he.PTOType == 0)?150:200;
			dr["RO1"]=1;
			dr["RO2"]=1;
			// Cp is divided by 1000 and then by 4.187, so 4187 becomes 1.0.
			dr["C1"] = solver.CpHot / 1000 / 4.187;
			dr["C2"] = solver.CpCold / 1000 / 4.187;
			dr["LA1"]=solver.LambdaHot*860.0/1000;
			dr["LA2"]=solver.LambdaCold*860.0/1000;
			dr["PollutionFactorHot"]=solver.Rolt;
			dr["PollutionFactorCold"]=solver.Rolt;
			dr["AverageM1"]=solver.VfHot*solver.RoHot*1000;
			dr["AverageM2"]=solver.VfCold*solver.RoCold*1000;
			dr["WallM3"]=solver.VwHot*solver.RoHot*1000;
			dr["WallM4"]=solver.VwCold*solver.RoCold*1000;
			// plt is briefly lowered to the channel count so the channels can be split between the
			// two sides, with the cold side (r) taking the extra channel when the count is odd.
			// For example, 30 splits 15/15 and 31 splits 16/15. plt is restored afterwards.
			plt--;
			int r,l;
			if(plt%2==0)
			{
				r=l=plt/2;
			}
			else
			{
				r=(plt+1)/2;l=(plt-1)/2;
			}
			plt++;
			dr["AssemblingColdChanels"]="1 x "+r+" + 0 x 0";
			dr["AssemblingHotChanels"]="1 x "+l+" + 0 x 0";
			// Both sides get the same fixed GUID.
			dr["EnvironmentHotId"]=new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");
			dr["EnvironmentColdId"]=new Guid("254fd4a4-7657-4075-bf51-911053b2b4b9");
			// The volume is the channel counts weighted by each side's density, times the
			// per-channel volume the solver returns for this model.
			dr["liquidVolume"]=(l*solver.RoHot+r*solver.RoCold)*solver.GetChannelVolume(name);
			dr["LMTD"]=GetDoubleDigital(Temperature.GetDeltaT(solver.T1,solver.T2,solver.T3,solver.T4),1);

		}
		/// <summary>
		/// Найти вес для монобатрона
		/// </summary>
		/// <param name="he">ПТО</param>
		/// <param name="solver1">Солвер 1</param>
		/// <param name="re1">Запись 1</param>
		/// <param name="re2">Запись 2</param>
		/// <returns>Вес, кг</returns>
		private double ComputeWeightForMonoblock(ref HotExchanger he,ref Solver_Base solver1,ref HotRecord re1,ref HotRecord re2)
		{
			// The two sections are counted together, each as its channels plus one plate. For
			// example, (20 + 0) + (15 + 5) + 2 gives 42. Unlike FillDataRow, the material is fixed
			// to "AISI 316" and the gasket to c_DefaultWrapper.
			int plt=(re1.ChannelsCount+re1.ChannelCount_TM+re2.ChannelsCount+re2.ChannelCount_TM+2);
			return he.GetWeight(plt,"AISI 316",c_DefaultWrapper,solver1.MaxPowerIndex,0);
		}
		
		/// <summary>
		/// Получить длину каркаса для монобатрона
		/// </summary>
		/// <param name="Name">Имя ПТО</param>
		/// <param name="Count">Число пластин</param>
		/// <returns>Длина, мм</returns>
		private int GetLengthForMonoblock(string Name,int Count)
		{
			// A fresh solver is created only to look up the model's frame table and frame index.
			Solver_Base solver=NewSolver();
			HotFeatures features=solver.GetHotFeaturesByName(Name);
			int[] llen=features.L16;
			int ind=solver.GetFrameIndex(Name,Count,1);
			// The index is clamped to the range 1..Length and then made zero-based. For example, 0
			// picks the first entry, and 9 on a 7-entry table picks the last.
			if (ind > llen.Length)
				ind = llen.Length;
			if (ind < 1)
				ind = 1;
			return llen[ind - 1];
		}
		#region Работа с формой
		/// <summary>
		/// Взять параметры из формы для печати одного из решений
		/// </summary>
		/// <param name="solver">Оболочка солвера</param>
		/// <returns>true при все нормально</returns>
		private bool GetParams(ref Solver_Base solver)
		{
			// The fields are checked in order, and the first bad one sets m_LastError and jumps to
			// lab1. Q, the flows and T1–T4 are only validated here; of the parsed values, only dQ
			// and the two pressure losses are stored on the solver. The property steps below use
			// whatever T1–T4 the solver already holds.
			double val=0;
			string text;
			bool canChoose=false;
			solver.SearchProperty=comboBox1.SelectedIndex;
			// Dots become commas so the text parses under a culture whose decimal separator is the
			// comma.
			text=txtQ.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError = "Тепловая мощность задана не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Тепловая мощность задана не корректно!";
				goto lab1;
			}
			text=txtdQ.Text.Replace('.',',');
			double dphot = 0;
			if (double.TryParse(text, out dphot))
			{
				if (dphot < 0)
				{
					m_LastError = "Запас поверхности на загрязнение задан не корректно!";
					goto lab1;
				}
				solver.dQ = dphot;
			}
			else
			{
				m_LastError="Запас поверхности на загрязнение задан не корректно!";
				goto lab1;
			}
			text=txtG1.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Расход по горячей стороне задан не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Расход по горячей стороне задан не корректно!";
				goto lab1;
			}
			text=txtG2.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Расход по холодной стороне задан не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Расход по холодной стороне задан не корректно!";
				goto lab1;
			}
			text=txtT1.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Температура входа по горячей стороне задана не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Температура входа по горячей стороне задана не корректно!";
				goto lab1;
			}
			text=txtT2.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Температура выхода по горячей стороне задана не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Температура выхода по горячей стороне задана не корректно!";
				goto lab1;
			}
			text=txtT3.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Температура входа по холодной стороне задана не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Температура входа по холодной стороне задана не корректно!";
				goto lab1;
			}
			text=txtT4.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Температура выхода по холодной стороне задана не корректно!";
					goto lab1;
				}
			}
			else
			{
				m_LastError="Температура выхода по холодной стороне задана не корректно!";
				goto lab1;
			}
			text=txtdPHot.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Потери давления по горячей стороне заданы не корректно!";
					goto lab1;
				}
				// comboP chooses the multiplier: index 0 uses ×1000, index 1 uses ×98067/10, and
				// any other index uses ×98067. For example, 50 at index 0 gives 50000.
				if (comboP.SelectedIndex == 0)
					solver.DeltaPHot=val*1000;
				else
					if (comboP.SelectedIndex == 1)
					solver.DeltaPHot=val*98067.0/10;
				else
					solver.DeltaPHot = val * 98067.0;
			}
			else
			{
				m_LastError="Потери давления по горячей стороне заданы не корректно!";
				goto lab1;

			}
			text=txtdPCold.Text.Replace('.',',');
			if (double.TryParse(text, out val))
			{
				if (val < 0)
				{
					m_LastError="Потери давления по холодной стороне заданы не корректно!";
					goto lab1;
				}
				if (comboP.SelectedIndex == 0)
					solver.DeltaPCold=val*1000;
				else
					if (comboP.SelectedIndex == 1)
					solver.DeltaPCold=val*98067.0/10;
				else
					solver.DeltaPCold = val * 98067.0;
			}
			else
			{
				m_LastError="Потери давления по холодной стороне заданы не корректно!";
				goto lab1;
			}
			canChoose=true;
// This label is reached both on success and after any parse error, so the power index and fluid
// properties are always loaded. canChoose stays false after an error, and any error below returns
// at once and overwrites the message.
lab1:		
			solver.MaxPowerIndex=comboBox2.SelectedIndex;
			int ind=comboShell.SelectedIndex;
			double temp=(solver.T1+solver.T2)/2.0;
			PhisicFeatures features  = m_manager.GetPhisicFeatures(ind);
			solver.ShellHotIndex=ind;
			// For a mixed medium, txtProc1 must hold an integer from 0 to 100. It is stored on the
			// features and the solver and then appended to the name as " N%".
			if (features.Mixed)
			{
				int prc=0;
				if (int.TryParse(txtProc1.Text, out prc))
				{
					if (prc >= 0 && prc <= 100)
					{
						features.ProcHot=prc;
						solver.ShellHotProc=prc;
					}
					else
					{
						m_LastError="Процентное содержание задано не корректно!";
						return false;
					}
				}
				else
				{
					m_LastError="Процентное содержание задано не корректно!";
					return false;
				}
			}
			if (!features.Mixed)
				solver.ShellHotName= features.Name;
			else
				solver.ShellHotName= features.Name + " "+ features.ProcHot.ToString() + "%";
			// Hot-side properties use the mean hot temperature with side flag 0. Vw uses the mean
			// of all four temperatures.
			solver.RoHot=features.Ro(temp,0);
			solver.LambdaHot=features.Lambda(temp,0);
			solver.VfHot=features.Vf(temp,0);
			solver.VwHot=features.Vw((solver.T1+solver.T2+solver.T3+solver.T4)/4,0);
			solver.CpHot=features.Cp(temp,0);
			// Leaving the medium's range only triggers a prompt. Answering No sets "_SHELL_ERROR",
			// which GetSimpleSolution treats as a silent failure. The cold side has no such
			// prompt.
			if (features.MaxT < solver.T1 || features.MinT > solver.T3)
			{
				string message= "Температурный интервал для среды: "+features.Name+ " лежит в пределах от " + features.MinT.ToString() + " до " + features.MaxT.ToString() + " градусов. Проивести подбор ПТО?";
				if (MessageBox.Show(message,"Ошибка ввода данных", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes)
				{
					m_LastError = "_SHELL_ERROR";
					return false;
				}
			}
			// If any property is negative, the medium is rejected.
			if (solver.RoHot < 0 || solver.LambdaHot < 0 ||  solver.VfHot < 0 ||  solver.VwHot < 0 || solver.CpHot < 0)
			{
				m_LastError="Физические свойства среды <"+features.Name+"> заданы не корректно";
				return false;
			}
			// The cold side repeats the hot-side steps using comboShell2, txtProc2, the mean cold
			// temperature and side flag 1.
			ind=comboShell2.SelectedIndex;
			temp=(solver.T3+solver.T4)/2.0;
			features=m_manager.GetPhisicFeatures(ind);
			solver.ShellColdIndex=ind;
			if (features.Mixed)
			{
				int prc=0;
				if (int.TryParse(txtProc2.Text, out prc))
				{
					if (prc >= 0 && prc <= 100)
					{
						features.ProcCold=prc;
						solver.ShellColdProc=prc;
					}
					else
					{
						m_LastError="Процентное содержание задано не корректно!";
						return false;
					}
				}
				else
				{
					m_LastError="Процентное содержание задано не корректно!";
					return false;
				}
			}
			if (!features.Mixed)
				solver.ShellColdName= features.Name;
			else
				solver.ShellColdName= features.Name + " "+ features.ProcCold.ToString() + "%";
			solver.RoCold=features.Ro(temp,1);
			solver.LambdaCold=features.Lambda(temp,1);
			solver.VfCold=features.Vf(temp,1);
			solver.VwCold=features.Vw((solver.T1+solver.T2+solver.T3+solver.T4)/4,1);
			solver.CpCold=features.Cp(temp,1);
			if (solver.RoCold < 0 || solver.LambdaCold < 0 ||  solver.VfCold < 0 ||  solver.VwCold < 0 || solver.CpCold < 0)
			{
				m_LastError="Физические свойства среды <"+features.Name+"> заданы не корректно";
				return false;
			}


			return canChoose;
		}
		/// <summary>
		/// Выбор решения для выбранного типа расчета, типа ПТО, выборки
		/// </summary>
		/// <param name="solver">Солвер</param>
		/// <param name="SolutionList">Список выбранных решений</param>
		/// <param name="RecordList">Список записей выбранных решений</param>
		private bool GetSimpleSolution(ref Solver_Base solver,ref System.Collections.ArrayList SolutionList, ref System.Collections.ArrayList RecordList )
		{
			// The error is routed by its exact message text, so any wording change in GetParams
			// must be matched here. Property, pressure and dQ errors are shown and abort, while
			// "_SHELL_ERROR" aborts silently. Other input errors go through RestoreBalance(true)
			// and, if that succeeds, continue.
			if (!GetParams(ref solver))
			{
					if (m_LastError.StartsWith("Физические свойства среды"))
						{
							MessageBox.Show(GetLastError(),"Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
					if (GetLastError() == "Потери давления по холодной стороне заданы не корректно!"  || GetLastError() == "Потери давления по горячей стороне заданы не корректно!")
					{
						MessageBox.Show(GetLastError(),"Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					if (GetLastError() == "Запас поверхности на загрязнение задан не корректно!")
					{
						MessageBox.Show(GetLastError(),"Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					if (GetLastError() == "_SHELL_ERROR")
					{
						return false;
					}
					if (!RestoreBalance(true))
					{
						return false;
					}
					string text=txtdQ.Text.Replace('.',',');
					double val=0;
					if (double.TryParse(text, out val))
					{
						if (val < 0)
						{
							m_LastError="Запас поверхности на загрязнение задан не корректно!";
							MessageBox.Show(GetLastError(),"Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
							return false;
						}
						// On this recovery path the dQ value goes to m_WarmSolver, not to the
						// solver parameter.
						m_WarmSolver.dQ=val;
					}
					else
					{
						m_LastError="Запас поверхности на загрязнение задан не корректно!";
						MessageBox.Show(GetLastError(),"Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// A percentage error is checked only after the recovery steps above have run.
					if (GetLastError() == "Процентное содержание задано не корректно!")
					{
						MessageBox.Show(GetLastError(),"Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
			}

			// The balance and temperature checks run both on normal success and after recovery.
			if (!CheckForEquation(ref solver))
				{
					MessageBox.Show("Уравнение теплового баланса нарушено!");
					return false;
				}
			if (!CheckForTemperature(ref solver))
				{
					MessageBox.Show("Максимальная температура превышена!");
					return false;
				}
			
			// comboBox1 indices 0–2 use PerformChoosing. Index 3 and above map to HeatChoose(index
			// - 3), so 4 becomes 1. In both cases an empty Solution list counts as failure.
			if (comboBox1.SelectedIndex < 3)
			{
				if(solver.PerformChoosing()==true)
				{
					if(solver.Solution.Count == 0)
					{
						MessageBox.Show("Решений не найдено","Термоконтур",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						return false;
					}
				}
				else
				{
					MessageBox.Show("Невозможно произвести подбор теплообменника","Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			else
			{
				int index=comboBox1.SelectedIndex-3;
				if(solver.HeatChoose(index)==true)
				{
					if(solver.Solution.Count == 0)
					{
						MessageBox.Show("Решений не найдено","Термоконтур",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						return false;
					}
				}
				else
				{
					MessageBox.Show("Невозможно произвести подбор теплообменника","Ошибка ввода данных",MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Разобрать поля ввода потерь давления
		/// </summary>
		/// <returns>true - ок</returns>
		private bool CheckForPressure()
		{
			double result = 0;
			// Only whether the parse succeeds matters; the parsed values are discarded.
			if (!DigitalProcess.DoubleTryParse(txtP1.Text, out result))
				return false;
			if (!DigitalProcess.DoubleTryParse(txtP2.Text, out result))
				return false;
			if (!DigitalProcess.DoubleTryParse(txtP.Text, out result))
				return false;
			return true;
		}
		#endregion
		#region Обработчики для ГВС
		private void ClearFields()
		{  
			// Clears the computed outputs and resets the pressure split to zero.
			txtT11.Text="";
			txtT21.Text="";
			textBox35.Text="";
			txtB11.Text="";
			m_P21=m_P22=0;
		}

		/// <summary>
		/// Проверить на правильность
		/// </summary>
		private void IsValid()
		{
			bool ok=false;
			// When T1 <= T3, ok stays false and the error label is shown. Otherwise every ordering
			// must hold: B11 < T11 < T1, B11 < T3, B1 < B11 < T21 and B1 < T2 < T21. The first one
			// broken jumps to lbl1.
			if( m_T1<=m_T3)
			{
			}
			else
			{
				if( m_B11 >= m_T11)
				{
					goto lbl1;
				}

				if( m_T1 <= m_T11)
				{
					goto lbl1;
				}
				if( m_T3 <= m_B11)
				{
					goto lbl1;
				}

				if( m_T21 <= m_B11)
				{
					goto lbl1;
				}

				if( m_B1 >= m_T2)
				{
					goto lbl1;
				}

				if( m_T2 >= m_T21)
				{
					goto lbl1;
				}

				if( m_B11 <= m_B1)
				{
					goto lbl1;
				}
				ok=true;
		
			}
lbl1:
			if(ok)
			{
				lblInfo.Text="";
			}
			else 
			{
				lblInfo.Text="Ошибка ввода данных!";
			}
		}
		/// <summary>
		/// Проверить внесенные в форму для ГВС данные
		/// </summary>
		/// <returns>Ок или нет</returns>
		private bool TryToParse()
		{
			bool ok=false;
			string text;
			double val=0;

			// txtQ1 must lie in [0, 100), and B1 must be strictly positive. B1 is the only value
			// stored, in m_B1; the others are checked only.
			text=txtQ1.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0 || val >= 100)
			{
				goto lbl1;
			}
			text=textBox36.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0)
			{
				goto lbl1;
			}
			text=txtG.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0)
			{
				goto lbl1;
			}
			text=txtGco.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0)
			{
				goto lbl1;
			}
			text=txtTco.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0)
			{
				goto lbl1;
			}
			text=textBox34.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0)
			{
				goto lbl1;
			}
			text=txtB1.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val <= 0)
			{
				goto lbl1;
			}
		    else
				m_B1=val;
			text=txtGgvs.Text.Replace('.',',');
			if (!double.TryParse(text, out val) || val < 0)
			{
				goto lbl1;
			}
			ok=true;
lbl1:
			return ok;
		
		}
		/// <summary>
		/// Основное вычисление
		/// </summary>
		private void Recalc()
		{
			double Q_gvs;
			double small_q;
			double remains;
			double valmer;
			string text;
			double val;
			if (TryToParse())
			{
				// Worked example with T3=60, B1=5, Ggvs=2, dQ=0.2, T1=70, G1=5, Gco=1 and Tco=40.
				// Q_gvs is 55 × 4200 × 2 = 462000, which splits into small_q = 385000 and remains
				// = 77000. This gives B11 = 14.17, T11 = 51.67, T21 = 49.72 and T2 = 46.67.
				Q_gvs = (m_T3 - m_B1)*4200.0*m_Ggvs;
				m_Q=Q_gvs;
				// The comboBox4 change handler is called directly with null sender and arguments,
				// after m_Q has been set.
				comboBox4_SelectedIndexChanged(null,null);
				small_q = Q_gvs / (1 + m_dQ);
				remains = Q_gvs - small_q;
				m_B11 = remains / (4200.0 * m_Ggvs) + m_B1;
				m_T11 = m_T1 - (small_q/ (4200.0 * m_G1));
				// T21 is the flow-weighted mix of the stage-one outlet and the Gco stream at Tco.
				m_T21 = (m_G1 * m_T11 + m_Gco * m_Tco) / (m_G1 + m_Gco);
				valmer = m_G1 + m_Gco;
				// textBox31 shows the combined flow, multiplied by 3.6 when comboG2 index is not
				// 0.
				if (comboG2.SelectedIndex == 0)
					textBox31.Text = GetDoubleFormat(valmer, 2);
				else
					textBox31.Text = GetDoubleFormat(valmer * 3.6, 2);

				m_T2 = m_T21 - (remains / (4200.0 * valmer));
				
				txtT11.Text=GetDoubleFormat(m_T11,1);
				txtT21.Text=GetDoubleFormat(m_T21,1);
				textBox35.Text=GetDoubleFormat(m_T2,1);
				txtB11.Text=GetDoubleFormat(m_B11,1);
				val=0;
				// All three pressure boxes must parse to positive values; otherwise the method
				// returns without updating the split or running IsValid. The parsed values
				// themselves are not stored, because m_P1, m_P2 and m_P are used instead.
				text=txtP1.Text.Replace('.',',');
				if (!(double.TryParse(text, out val) && val > 0))
				{
					return;
				}
				text=txtP2.Text.Replace('.',',');
				if (!(double.TryParse(text, out val) && val > 0))
				{
					return;
				}
				text=txtP.Text.Replace('.',',');
				if (!(double.TryParse(text, out val) && val > 0))
				{
					return;
				}
				// Each stage's loss is scaled by (Ggvs / flow)^1.8, and m_P is shared out in
				// proportion. For example, with P1 = P2 = 20, ratios of 0.4 and 0.333, and m_P =
				// 10, the terms are 3.84 and 2.77, giving m_P22 = 5.81 and m_P21 = 4.19.
				double sum=0;
				sum = m_P1 * Math.Pow(m_Ggvs / m_G1, 1.8) +
					m_P2 * Math.Pow(m_Ggvs/valmer,1.8);
				m_P21=m_P2*Math.Pow(m_Ggvs/valmer,1.8)*m_P/sum;
				m_P22=m_P1*Math.Pow(m_Ggvs/m_G1, 1.8) * m_P / sum;
				IsValid();
			}
			else
			{
				this.ClearFields();
			}
		}

		#endregion
		#region Работа с обоими выборами
		/// <summary>
		/// Двухстадийный расчет
		/// </summary>
		/// <param name="SolverI">Солвер для ступени предварительного нагрева</param>
		/// <param name="SolverII">Солвер для ступени догрева</param>
		/// <returns>Ок или нет</returns>
		private bool TwoStepSolution(out Solver_Base SolverI,out Solver_Base SolverII)
		{
			// Both sides of both stages use medium 0 with no mixing percentage.
			PhisicFeatures features=m_manager.GetPhisicFeatures(0);
		#region 1-я стадия
			// This stage runs the hot side from T1 to T11 and heats the cold side from B11 to T3
			// using small_q. Its solver is returned as SolverII.
			Solver_Base solver=NewSolver();
			// Each stage solver gets DeleteBigSize and copies Rolt, LambdaP and MaxPowerIndex from
			// m_GVSSolver before searching.
			solver.DeleteBigSize();
			solver.Rolt=m_GVSSolver.Rolt; 
			solver.LambdaP=m_GVSSolver.LambdaP;
			solver.MaxPowerIndex=m_GVSSolver.MaxPowerIndex;
			solver.SearchProperty=comboBoxType.SelectedIndex;
			solver.T1=m_T1;
			solver.T2=m_T11;
			solver.T3=m_B11;
			solver.T4=m_T3;
			// The load split is recomputed from the fields, the same way Recalc does it, rather
			// than taken from m_Q. m_dQ only splits the load; the solver's own dQ comes from
			// m_gvsDQ.
			double q_gvs=(m_T3 - m_B1)*4200.0*m_Ggvs;
			double small_q=q_gvs/ (1+m_dQ);
			double remains=q_gvs - small_q;
			solver.Q=small_q;
			solver.dQ=m_gvsDQ;
			solver.DeltaPHot=m_P1;
			solver.DeltaPCold=m_P22;
			solver.G1=m_G1;
			solver.G2=m_Ggvs;
			double temp=(solver.T1+solver.T2)/2.0;
			solver.ShellHotName= features.Name;
			solver.RoHot=features.Ro(temp,0);
			solver.LambdaHot=features.Lambda(temp,0);
			solver.VfHot=features.Vf(temp,0);
			solver.VwHot=features.Vw((solver.T1+solver.T2+solver.T3+solver.T4)/4,0);
			solver.CpHot=features.Cp(temp,0);
			temp=(solver.T3+solver.T4)/2.0;
			solver.ShellColdName= features.Name;
			solver.RoCold=features.Ro(temp,1);
			solver.LambdaCold=features.Lambda(temp,1);
			solver.VfCold=features.Vf(temp,1);
			solver.VwCold=features.Vw((solver.T1+solver.T2+solver.T3+solver.T4)/4,1);
			solver.CpCold=features.Cp(temp,1);
			Solver_Base tmp;
			// Both out parameters are set to null on every failure path, as the out contract
			// requires.
			if (solver.PerformChoosing() && solver.Solution.Count > 0)
			{
				
				SolverII=solver;
			}
			else
			{
				SolverII=null;
				SolverI=null;
				return false;
			}
		#endregion
		#region 2-я стадия
			// This stage runs the hot side from T21 to T2 and heats the water from B1 to B11 using
			// remains. Its solver is returned as SolverI.
			tmp=NewSolver();
			tmp.DeleteBigSize();
			tmp.Rolt=m_GVSSolver.Rolt;
			tmp.LambdaP=m_GVSSolver.LambdaP;
			tmp.MaxPowerIndex=m_GVSSolver.MaxPowerIndex;
			tmp.SearchProperty=comboBoxType.SelectedIndex;
			tmp.T1=m_T21;
			tmp.T2=m_T2;
			tmp.T3=m_B1;
			tmp.T4=m_B11;
			q_gvs=(m_T3-m_B1)*4200.0*m_Ggvs;
			small_q=q_gvs/ (1+m_dQ);
			remains=q_gvs-small_q;
			tmp.Q=remains;
			tmp.dQ=m_gvsDQ;
			tmp.DeltaPHot=m_P2;
			tmp.DeltaPCold=m_P21;
			// The hot flow here is G1 plus Gco, matching the mixing step in Recalc.
			tmp.G1=m_G1+m_Gco;
			tmp.G2=m_Ggvs;	
			temp=(tmp.T1+tmp.T2)/2.0;
			tmp.ShellHotName= features.Name;
			tmp.RoHot=features.Ro(temp,0);
			tmp.LambdaHot=features.Lambda(temp,0);
			tmp.VfHot=features.Vf(temp,0);
			tmp.VwHot=features.Vw((tmp.T1+tmp.T2+tmp.T3+tmp.T4)/4,0);
			tmp.CpHot=features.Cp(temp,0);
			temp=(tmp.T3+tmp.T4)/2.0;
			tmp.ShellColdName=features.Name;
			tmp.RoCold=features.Ro(temp,1);
			tmp.LambdaCold=features.Lambda(temp,1);
			tmp.VfCold=features.Vf(temp,1);
			tmp.VwCold=features.Vw((tmp.T1+tmp.T2+tmp.T3+tmp.T4)/4,1);
			tmp.CpCold=features.Cp(temp,1);
			if (tmp.PerformChoosing() && tmp.Solution.Count > 0)
			{
				
				SolverI=tmp;
			}
			else
			{
				SolverII=null;
				SolverI=null;
				return false;
			}
	#endregion
				return true;
 
		}
    
   

		#endregion

	}
}
