/*
 * Serves one fixed library version string, either bare or after a Russian or English word. Every
 * property and ToString read the same constant, so editing it changes them all.
 */
using System;

namespace VersionControl
{
   public class HeatExchangerVersion
   {
		/// <summary>
		/// Версия продукта-библиотеки.
		/// </summary>
      const string c_sVersion = "3.15";      

      public static string FullVersion_Ru 
      {
         get
         {
            return "версия " + Version;
         }
      }

      public static string FullVersion_En
      {
         get
         {
            return "version " + Version;
         }
      }

      public static string Version
      {
         get
         {
            return c_sVersion;
         }
      }

      /// <summary>
      /// Instances hold no state, so each one prints the same text as the static Version.
      /// </summary>
      public override string ToString()
      {
         return Version;
      }
   }
}
