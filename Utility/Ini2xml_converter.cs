/*
 * Converts a text file whose values sit on fixed lines, with skipped lines between them, into a
 * medium XML file laid out like the DataSet that MyManagerMedium reads and writes. Convert reads
 * the name, the maximum temperature and a coefficient count, then four coefficient sets (thermal
 * conductivity, specific heat, dynamic viscosity, density), each stored highest index first. Each
 * set is evaluated by Polyval at temperatures 10 + 40k, one per coefficient, and written as point
 * pairs under m_X and m_Y with m_Aprox 1 (PolynomialPoint in the Aproximation enum). A missing
 * file or any missing or unparsable value returns false before anything is written.
 */
using System;
using System.IO;

namespace Utility
{
	/// <summary>
	/// Summary description for Ini2xml_converter.
	/// </summary>
	public class Ini2xml_converter
	{
		
		public Ini2xml_converter()
		{
		}
		/// <summary>
		/// Horner evaluation with A[0] as the constant term: A={1,2,3}, X=10 gives 3, then 32, then
		/// 321, i.e. 1+2·10+3·100.
		/// </summary>
		private static double Polyval(double[] A,double X)
		{
			int n=A.Length;
			double  s=0.0;

			for(int i=0;i<n;i++)
			{
				s=X * s + A[n-i-1];
			}
			return s;

		}
		/// <summary>
		/// Конвертация 
		/// </summary>
		static public bool Convert(string Path)
		{
			if(!File.Exists(Path))
			{
				return false;
			}
			StreamReader sr=new StreamReader(Path);
			string sName="";
			string s;
			double Tmax;
			int count2;
			int count3;
			int count;
			
			s=sr.ReadLine();
			s=sr.ReadLine();
			sName=s;
			s=sr.ReadLine();
			s=sr.ReadLine();
			// Double.TryParse here uses the current culture, and ReadLine returns null past the
			// end of the file, which also fails, so a truncated file yields false.
			if(!Double.TryParse(s,out Tmax))
			{
				return false;
			}
			s=sr.ReadLine();
			s=sr.ReadLine();
			if(!Int32.TryParse(s,out count2))
			{
				return false;
			}
			if(count2>0)
			{
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Int32.TryParse(s,out count3))
				{
					return false;
				}
			}
			else
			{
				count3=1;
			}
			double[] Rof=new double[count3];
			double[] C=new double[count3];
			double[] QQ=new double[count3];
			double[] N=new double[count3];
			double[] T=new double[count3];

			// Temperature points are 10, 50 and 90 for counts 1 to 3.
			for(count=0;count<count3;count++)
			{
				T[count]=10+40*count;
			}
			
			// Each branch reads a property's coefficients from the highest index down, so the file
			// lists the top-order coefficient first; the skip lengths between values differ per
			// branch and define the layout expected for that count.
			if(count3==1)
			{
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out QQ[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out C[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out N[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out Rof[0]))
				{
					return false;
				}
			}
			else if(count3==2)
			{
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out QQ[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out QQ[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out C[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out C[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out N[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out N[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out Rof[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out Rof[0]))
				{
					return false;
				}
			}
			else
			{
				// Every count other than 1 or 2 takes this three-coefficient layout.
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out QQ[2]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out QQ[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out QQ[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out C[2]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out C[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out C[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out N[2]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out N[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out N[0]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out Rof[2]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out Rof[1]))
				{
					return false;
				}
				s=sr.ReadLine();
				s=sr.ReadLine();
				if(!Double.TryParse(s,out Rof[0]))
				{
					return false;
				}
			}
			sr.Close();
			// Character 34 is the double quote; s1 and s2 open the m_X and m_Y arrays with xsi and
			// xsd namespace declarations.
			char kavich=(char)34;
			string s1="<m_X xmlns:xsi="+kavich+"http://www.w3.org/2001/XMLSchema-instance"+kavich+" xmlns:xsd="+kavich+"http://www.w3.org/2001/XMLSchema"+kavich+">";
			string s2="<m_Y xmlns:xsi="+kavich+"http://www.w3.org/2001/XMLSchema-instance"+kavich+" xmlns:xsd="+kavich+"http://www.w3.org/2001/XMLSchema"+kavich+">";

			// The file goes to the user's application data folder, named by the MediumMask prefix
			// plus the medium name.
			string FileName=KitConstant.MediumMask+sName+".xml";
			string dataFolder=System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string outPath=System.IO.Path.GetFullPath(System.IO.Path.Combine(dataFolder,FileName));
			// If the name holds separators or parent references, the combined path resolves
			// outside the data folder and the method returns false without writing.
			if(!String.Equals(System.IO.Path.GetDirectoryName(outPath),System.IO.Path.GetFullPath(dataFolder),StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			StreamWriter sw=new StreamWriter(outPath);
			sw.WriteLine("<?xml version="+kavich+"1.0"+kavich+" standalone="+kavich+"yes"+kavich+"?>");

			sw.WriteLine("<Тухлое_x0020_пиво>");
			sw.WriteLine("<Table1>");
			// The name is escaped so characters such as < and & do not break the element.
			sw.WriteLine("<m_Name>"+System.Security.SecurityElement.Escape(sName)+"</m_Name>");
			sw.WriteLine("<m_MinT>0</m_MinT>");
			// Tmax has its comma replaced, like the point values.
			sw.WriteLine("<m_MaxT>"+Tmax.ToString().Replace(',','.')+"</m_MaxT>");
			sw.WriteLine("</Table1>");
			sw.WriteLine("<Table2>");
			sw.WriteLine("<m_Name>Плотность</m_Name>");
			sw.WriteLine(s1);
			// Each of the four Table2 blocks writes the same temperature list as X and the
			// polynomial values at those temperatures as Y, one double element per point.
			for(count=0;count<count3;count++)
			{
				sw.WriteLine("<double>"+T[count].ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_X>");
			sw.WriteLine(s2);
			for(count=0;count<count3;count++)
			{
				// Density comes from the Rof coefficients; with a count of 1 every block holds a
				// single point equal to the constant coefficient.
				sw.WriteLine("<double>"+Polyval(Rof,T[count]).ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_Y>");
			sw.WriteLine("<m_Aprox>1</m_Aprox>");
			sw.WriteLine("</Table2>");
			sw.WriteLine("<Table2>");
			sw.WriteLine("<m_Name>Удельная теплоемкость</m_Name>");
			sw.WriteLine(s1);
			for(count=0;count<count3;count++)
			{
				sw.WriteLine("<double>"+T[count].ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_X>");
			sw.WriteLine(s2);
			for(count=0;count<count3;count++)
			{
				sw.WriteLine("<double>"+Polyval(C,T[count]).ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_Y>");
			sw.WriteLine("<m_Aprox>1</m_Aprox>");
			sw.WriteLine("</Table2>");
			sw.WriteLine("<Table2>");
			sw.WriteLine("<m_Name>Теплопроводность</m_Name>");
			sw.WriteLine(s1);
			for(count=0;count<count3;count++)
			{
				sw.WriteLine("<double>"+T[count].ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_X>");
			sw.WriteLine(s2);
			for(count=0;count<count3;count++)
			{
				// Thermal conductivity uses QQ, the first coefficient set in the file.
				sw.WriteLine("<double>"+Polyval(QQ,T[count]).ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_Y>");
			sw.WriteLine("<m_Aprox>1</m_Aprox>");
			sw.WriteLine("</Table2>");
			sw.WriteLine("<Table2>");
			sw.WriteLine("<m_Name>Динамическая вязкость</m_Name>");
			sw.WriteLine(s1);
			for(count=0;count<count3;count++)
			{
				sw.WriteLine("<double>"+T[count].ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_X>");
			sw.WriteLine(s2);
			for(count=0;count<count3;count++)
			{
				sw.WriteLine("<double>"+Polyval(N,T[count]).ToString().Replace(',','.')+"</double>");
			}
			sw.WriteLine("</m_Y>");
			sw.WriteLine("<m_Aprox>1</m_Aprox>");
			sw.WriteLine("</Table2>");
			sw.WriteLine("</Тухлое_x0020_пиво>");
			sw.Close();
			return true;
		}
	}
}
