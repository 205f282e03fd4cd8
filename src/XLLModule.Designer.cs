namespace MyXLLAddin1
{
    partial class XLLModule
    {
#pragma warning disable 1591
		
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XLLModule));
            this.CurrencyExchange = new AddinExpress.MSO.ADXExcelFunctionCategory(this.components);
            this.adxExcelFunctionDescriptor1 = new AddinExpress.MSO.ADXExcelFunctionDescriptor(this.components);
            this.adxExcelParameterDescriptor1 = new AddinExpress.MSO.ADXExcelParameterDescriptor(this.components);
            this.adxExcelParameterDescriptor2 = new AddinExpress.MSO.ADXExcelParameterDescriptor(this.components);
            this.adxExcelParameterDescriptor3 = new AddinExpress.MSO.ADXExcelParameterDescriptor(this.components);
            this.adxExcelFunctionDescriptor2 = new AddinExpress.MSO.ADXExcelFunctionDescriptor(this.components);
            // 
            // CurrencyExchange
            // 
            this.CurrencyExchange.CategoryName = "Finanzmathematik";
            this.CurrencyExchange.FunctionDescriptors.Add(this.adxExcelFunctionDescriptor1);
            this.CurrencyExchange.FunctionDescriptors.Add(this.adxExcelFunctionDescriptor2);
            // 
            // adxExcelFunctionDescriptor1
            // 
            this.adxExcelFunctionDescriptor1.Description = resources.GetString("adxExcelFunctionDescriptor1.Description");
            this.adxExcelFunctionDescriptor1.FunctionName = "CurExc";
            this.adxExcelFunctionDescriptor1.HelpTopicId = "0";
            this.adxExcelFunctionDescriptor1.ParameterDescriptors.Add(this.adxExcelParameterDescriptor1);
            this.adxExcelFunctionDescriptor1.ParameterDescriptors.Add(this.adxExcelParameterDescriptor2);
            this.adxExcelFunctionDescriptor1.ParameterDescriptors.Add(this.adxExcelParameterDescriptor3);
            this.adxExcelFunctionDescriptor1.UnicodeName = "WR";
            // 
            // adxExcelParameterDescriptor1
            // 
            this.adxExcelParameterDescriptor1.AcceptAsArray = false;
            this.adxExcelParameterDescriptor1.Description = "Der Wert, der umgerechnet werden soll. Für 100 Euro beispielsweise 100,00.";
            this.adxExcelParameterDescriptor1.ParameterName = "amount";
            this.adxExcelParameterDescriptor1.UnicodeName = "Wert";
            // 
            // adxExcelParameterDescriptor2
            // 
            this.adxExcelParameterDescriptor2.AcceptAsArray = false;
            this.adxExcelParameterDescriptor2.Description = "Die Ausgangswährung, aus der in die Zielwährung umgerechnet werden soll.";
            this.adxExcelParameterDescriptor2.ParameterName = "from";
            this.adxExcelParameterDescriptor2.UnicodeName = "AusWaehrung";
            // 
            // adxExcelParameterDescriptor3
            // 
            this.adxExcelParameterDescriptor3.AcceptAsArray = false;
            this.adxExcelParameterDescriptor3.Description = "Die Zielwährung, in die umgerechnet werden soll.";
            this.adxExcelParameterDescriptor3.ParameterName = "to";
            this.adxExcelParameterDescriptor3.UnicodeName = "ZielWaehrung";
            // 
            // adxExcelFunctionDescriptor2
            // 
            this.adxExcelFunctionDescriptor2.Description = "Gibt das Datum der Kurse die vom Währungsrechner verwendet werden aus.";
            this.adxExcelFunctionDescriptor2.FunctionName = "WDate";
            this.adxExcelFunctionDescriptor2.HelpTopicId = "0";
            this.adxExcelFunctionDescriptor2.UnicodeName = "WRDate";
            // 
            // XLLModule
            // 
            this.AddinName = "WährungsRechner";
            this.HelpFile = "Excel.chm";
            this.OnInitialize += new System.EventHandler(this.XLLModule_OnInitialize);
            

        }

        private AddinExpress.MSO.ADXExcelFunctionCategory CurrencyExchange;
        private AddinExpress.MSO.ADXExcelFunctionDescriptor adxExcelFunctionDescriptor1;
        private AddinExpress.MSO.ADXExcelParameterDescriptor adxExcelParameterDescriptor1;
        private AddinExpress.MSO.ADXExcelParameterDescriptor adxExcelParameterDescriptor3;
        private AddinExpress.MSO.ADXExcelParameterDescriptor adxExcelParameterDescriptor2;
        private AddinExpress.MSO.ADXExcelFunctionDescriptor adxExcelFunctionDescriptor2;
    }
}
#pragma warning restore 1591
