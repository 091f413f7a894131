/*
 * Holds one selectable entry for an export batch column: an optional shift, whether the shift's
 * normal or overtime multiplier applies, a rate, a display name and an item type. The constructor
 * stores these values and turns the item type into a numeric type ID, from 0 for None through 9
 * for Total in enum order. DisplayName uses an explicit name when one was given. Otherwise it
 * builds a label from the shift's multiplier, name and description, or shows "Select One" when no
 * shift is set.
 */
namespace LANVATIA.Export
{
    public class ExportBatchColumnShiftItem
    {
        private CShift m_Shift;        
        private bool m_Selected;

        private bool m_isNormalRate = true;
        private decimal m_CurrentRage = 0;
        
        /// <summary>
        /// When this is empty, DisplayName builds its text from the shift instead.
        /// </summary>
        private string m_DisplayName = "";

        public enum ItemType
        {
            None,
            Standard,
            BiostarCompany,
            BiostarEmployee,
            AnnualLeave,
            SickLeave,
            FamilyLeave,
            ShortTime,
            BonusTimeOnly,
            Total
        }

        public ItemType CurrentItemType
        {
            get;
            set;
        }

        public int ExportBatchColumnShiftTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// displayName and type are optional. Leaving out type gives Standard, so
        /// ExportBatchColumnShiftTypeID becomes 1.
        /// </summary>
        public ExportBatchColumnShiftItem(
            CShift shift, bool isnormalRate, decimal rate, string displayName = "", ItemType type = ItemType.Standard)
        {
            this.Shift = shift;
            this.IsNormalRate = isnormalRate;
            this.CurrentRate = rate;
            m_DisplayName = displayName;
            this.CurrentItemType = type;

            // The IDs follow the enum's declaration order, so SickLeave, the sixth member, gets 5.
            // The default branch runs only for values outside the enum and leaves the ID at its
            // initial 0.
            switch (type)
            {
                case ItemType.None:
                    this.ExportBatchColumnShiftTypeID = 0;
                    break;
                case ItemType.Standard:
                    this.ExportBatchColumnShiftTypeID = 1;
                    break;
                case ItemType.BiostarCompany:
                    this.ExportBatchColumnShiftTypeID = 2;
                    break;
                case ItemType.BiostarEmployee:
                    this.ExportBatchColumnShiftTypeID = 3;
                    break;
                case ItemType.AnnualLeave:
                    this.ExportBatchColumnShiftTypeID = 4;
                    break;
                case ItemType.SickLeave:
                    this.ExportBatchColumnShiftTypeID = 5;
                    break;
                case ItemType.FamilyLeave:
                    this.ExportBatchColumnShiftTypeID = 6;
                    break;
                case ItemType.ShortTime:
                    this.ExportBatchColumnShiftTypeID = 7;
                    break;
                case ItemType.BonusTimeOnly:
                    this.ExportBatchColumnShiftTypeID = 8;
                    break;
                case ItemType.Total:
                    this.ExportBatchColumnShiftTypeID = 9;
                    break;        
                default:
                    break;
            }
        }


        public CShift Shift
        {
            get { return m_Shift; }
            set { m_Shift = value; }
        }

        public string DisplayName
        {
            get
            {
                // A name passed to the constructor is used even when a shift is also set.
                if (!string.IsNullOrEmpty(m_DisplayName))
                    return m_DisplayName;

                // When IsNormalRate is false, the overtime multiplier is shown instead. For
                // example, a multiplier of 1.5 is formatted with "f2" as 1.50, followed by the
                // shift's name and description.
                if (Shift == null)
                    return "Select One";
                else
                    if (IsNormalRate)
                        return Shift.SalaryMultiplier.ToString("f2") + " - " + Shift.Name + " - " + Shift.Description;
                    else
                        return Shift.SalaryMultiplier_Overtime.ToString("f2") + " - " + Shift.Name + " - " + Shift.Description;
            }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public bool IsNormalRate
        {
            get { return m_isNormalRate; }
            set { m_isNormalRate = value; }
        }

        public decimal CurrentRate
        {
            get { return m_CurrentRage; }
            set { m_CurrentRage = value; }
        }

    }
}
