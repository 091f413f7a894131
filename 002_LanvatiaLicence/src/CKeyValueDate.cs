/*
 * Stores a validity period as a key value whose text is two dates in ddMMyyyy form, DateFrom then
 * DateTo, 16 characters in all. Setting either date rebuilds the text, and setting the text parses
 * it back into the dates.
 */
using System;
using System.Collections.Generic;

namespace Lanvatia.Licence
{
    public class CKeyValueDate : CKeyValue
    {
        #region Variables
        private const string _ID = "DATE01";
        private const string _Name = "Key Valid Period";
        private DateTime m_dtDateFrom;
        private DateTime m_dtDateTo; 
        #endregion Variables

        
        #region Properties
        public override string Value
        {
            get 
            {
                if (string.IsNullOrEmpty(base.Value))
                {
                    // An empty text is rebuilt from the current dates, so the serial always has
                    // two dates to encrypt.
                    this.CombineValues();
                }
                return base.Value; 
            }
            set
            {
                base.Value = value;
                // base.Value maps "false" to empty first; an empty text leaves the dates
                // unchanged.
                this.SplitValues();
            }
        }
         
        public DateTime DateFrom
        {
            get { return m_dtDateFrom; }
            set { m_dtDateFrom = value; this.CombineValues(); }
        }

        public DateTime DateTo
        {
            get { return m_dtDateTo; }
            set { m_dtDateTo = value; this.CombineValues(); }
        }
        #endregion Properties

        #region Constructors
        public CKeyValueDate()
            : base(_ID, _Name, "")
        {
        }

        public CKeyValueDate(string sValue)
            : base(_ID, _Name, "")
        {
            this.Value = sValue;
        }


        public CKeyValueDate(CModule parentMod) 
            : base(_ID, _Name, "")
        {
            // Takes over any value already stored under the same ID, such as a plain entry read
            // from XML, and then replaces that entry with this typed instance.
            if (parentMod.KeyValues.ContainsKey(_ID))
            {
                CKeyValue val = parentMod.KeyValues[_ID];
                this.Value = val.Value;
            }
            parentMod.AddKeyValue(this);
        }
        #endregion Constructors

        #region Private methods
        private void CombineValues()
        {
            // The default DateTime formats as 01010001, so two default dates give
            // 0101000101010001.
            base.Value = string.Format("{0:ddMMyyyy}{1:ddMMyyyy}", this.DateFrom, this.DateTo);
        }

        private void SplitValues()
        {
            string sKeyValue = base.Value;
            if (!string.IsNullOrEmpty(sKeyValue))
            {
                //Each date takes 8 characters
                System.Globalization.DateTimeFormatInfo dfi = new System.Globalization.DateTimeFormatInfo();
                // A culture-independent format info keeps parsing the same on every machine;
                // ParseExact throws if a slice is not a valid ddMMyyyy date.
                this.m_dtDateFrom = DateTime.ParseExact(sKeyValue.Substring(0, 8), "ddMMyyyy", dfi);
                sKeyValue = sKeyValue.Remove(0, 8);

                this.m_dtDateTo = DateTime.ParseExact(sKeyValue.Substring(0, 8), "ddMMyyyy", dfi);
                sKeyValue = sKeyValue.Remove(0, 8);
            }
        }
        #endregion Private methods
    }
}
