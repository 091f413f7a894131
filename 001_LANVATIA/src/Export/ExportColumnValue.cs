/*
 * Holds one computed export value with its rate, column definition, shift, total shift minutes and
 * data type ID, all set by the constructor and changeable afterwards.
 */
using LANVATIA.Export;

namespace LANVATIA.Export
{
    public class ExportColumnValue
    {

        public string Name { get; set; }

        public double DecimalCalculatedValue { get; set; }
        public string DisplayValue { get; set; }

        public decimal Rate { get; set; }

        public CExportBatchColumn ExportBatchColumn { get; set; }

        public CShift Shift { get; set; }

        public double TotalShiftMinutes { get; set; }

        public int ExportDataTypeID { get; set; }

        /// <summary>
        /// DisplayValue is not set here and stays null until assigned; the lastShift argument
        /// becomes Shift.
        /// </summary>
        public ExportColumnValue(string sName, double dValue, decimal dRate, CExportBatchColumn exportBatchColumn, double totalShiftMinutes, int exportDataTypeID, CShift lastShift)
        {
            this.Name = sName;
            this.DecimalCalculatedValue = dValue;
            this.Rate = dRate;
            this.ExportBatchColumn = exportBatchColumn;
            this.TotalShiftMinutes = totalShiftMinutes;
            this.ExportDataTypeID = exportDataTypeID;
            this.Shift = lastShift;
        }
    }    
}
