/*
 * Excel add-in module that offers two worksheet functions: CurExc converts an amount between
 * currencies, and WDate reports the date of the rates used. Rates are downloaded from ratesUrl as
 * tab-separated lines when the module initializes. They are parsed into the static kurse and date
 * fields, which every call shares. CurExc repeats that load itself when kurse is still null. WDate
 * only works after a load has read a "Date" row.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AddinExpress.MSO;
using System.Collections.Generic;

using Excel = Microsoft.Office.Interop.Excel;

namespace MyXLLAddin1
{
  [ComVisible(true)]
  public partial class XLLModule : AddinExpress.MSO.ADXXLLModule
	{
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
			public static int counter = 0;
      /// <summary>
      /// Rate per currency code, taken as units of that currency per euro, because CurExc treats
      /// EUR as 1; null until a load has run.
      /// </summary>
      public static Dictionary<string, double> kurse;

      /// <summary>
      /// Second column of the "Date" row, parsed by WDate as year-month-day split on hyphens.
      /// </summary>
      public static string date;
      /// <summary>
      /// Read once, when the type initializes; setting RATES_URL overrides the default address.
      /// </summary>
      public static string ratesUrl = Environment.GetEnvironmentVariable("RATES_URL") ?? "http://currency-rates.example/bin/cexch/rates.csv";
      public XLLModule()
      {
        // This call is required by the Class Designer.
        InitializeComponent();
      }

      #region Add-in Express - XLL Module Automatic Add-in Registration
      [System.Runtime.InteropServices.ComRegisterFunction]
      public static void RegisterXLL( Type t )
      {
        AddinExpress.MSO.ADXXLLModule.RegisterXLLInternal( t ); 
      }
      
      [System.Runtime.InteropServices.ComUnregisterFunction]
      public static void UnregisterXLL( Type t )
      {
        AddinExpress.MSO.ADXXLLModule.UnregisterXLLInternal( t ); 
      }
      #endregion

      #region Add-in Express - XLL Module internal functions
      /// <summary>
      /// Creates the container lazily, so the framework gets one even if it asks before
      /// InitializeComponent runs.
      /// </summary>
      public override System.ComponentModel.IContainer GetContainer()
      {
        if (components == null)
          components = new System.ComponentModel.Container();
        return components;
      }
		  
      public Excel._Application ExcelApp
      {
        get
        {
          // Null when the host is not an Excel application object.
          return HostApplication as Excel._Application;
        }
      }		
      #endregion

      #region Add-in Express - XLL Module automatic user defined function registration
      internal static class XLLContainer
      {
			  internal static XLLModule Module
			  {
				  get
				  {
					  return ADXXLLModule.CurrentInstance as XLLModule;
				  }
			  }

         /// <summary>
        /// ExcelEntryPoint: Gibt das Datum der Kurse die vom Währungsrechner verwendet werden aus.
        /// </summary>
        /// <returns>string im Format: (dd.mm.jjjj)</returns>
        public static string WDate()
        {
          // Splits date on '-' into year, month and day; a null date, fewer than three parts or
          // non-numeric parts throw here. The 15:00 time does not show in the output.
          DateTime rateDate = new DateTime(int.Parse(date.Split('-')[0]), int.Parse(date.Split('-')[1]), int.Parse(date.Split('-')[2]), 15, 0, 0);
          return rateDate.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }
      
        /// <summary>
        /// ExcelEntryPoint: calculation currency rates
        /// </summary>
        /// <param name="amount">amount of money that should be converted e.g.: 100.00</param>
        /// <param name="from">from which currency it should be converted e.g.: USD</param>
        /// <param name="to">to which currency it should be converted e.g.: GBP</param>
        /// <returns>number (double)</returns>
        public static double CurExc(double amount, string from, string to)
        {
          // Loads here only if initialization left kurse null, for example after its download
          // threw.
          if (kurse == null)
          {
            // load rates from server
            string rates_csv = WebTools.openurl(ratesUrl);
            kurse = new Dictionary<string, double>();
            foreach(string line in rates_csv.Split('\n')) // separate the file rates.csv
            {
              string[] tab = line.Split('\t');
              // Skips lines without a tab, such as the empty piece after a trailing newline.
              if (tab.Length < 2)
              {
                continue;
              }
              if (tab[0] != "Date")
              {
                // en-US parsing makes '.' the decimal point whatever the user's locale; a repeated
                // code keeps its last value.
                kurse[tab[0]] = Double.Parse(tab[1], new System.Globalization.CultureInfo("en-US"));
              }else
              {
                date = tab[1];
              }
            }
            
          }
          // Makes input case-insensitive, but only if the file's codes are upper case.
          from = from.ToUpper();
          to = to.ToUpper();
          // calculate it
          double fromkurs = 0;
          double tokurs = 0;
          if (from == "EUR")
          {
            fromkurs = 1;
          }else
          {
            // A code missing from kurse throws KeyNotFoundException back to Excel.
            fromkurs = kurse[from];
          }
          if (to == "EUR")
          {
            tokurs = 1;
          }
          else
          {
            tokurs = kurse[to];
          }
          // Converts to euros, then into the target: with USD 1.10 and GBP 0.85, factor = 0.85 /
          // 1.10 ≈ 0.7727, so 100 USD gives 77.27.
          double change_faktor = 1 / fromkurs * tokurs;

          // Math.Round with two digits rounds exact midpoints to even.
          return Math.Round(change_faktor * amount, 2);
        }
      }
		  #endregion

      /// <summary>
      /// Loads the rates eagerly, replacing kurse; if the download throws, kurse keeps its previous
      /// value and CurExc retries while it is null.
      /// </summary>
      private void XLLModule_OnInitialize(object sender, EventArgs e)
      {
        // load rates from server
        string rates_csv = WebTools.openurl(ratesUrl);
        kurse = new Dictionary<string, double>();
        foreach (string line in rates_csv.Split('\n')) // separate the file rates.csv line by line
        {
          string[] tab = line.Split('\t');
          if (tab.Length < 2)
          {
            continue;
          }
          if (tab[0] != "Date")
          {
            kurse[tab[0]] = Double.Parse(tab[1], new System.Globalization.CultureInfo("en-US"));
          }
          else
          {
            date = tab[1];
          }
        }
      }
    }
}
