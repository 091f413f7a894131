/*
 * Defines the application module, with ID APP01, and its contract key value. The module exposes
 * three key values, contract counts, validity dates and a client code, through properties that
 * create typed wrappers on demand and register them under their IDs. Building it for a CKey copies
 * any APP01 values already read from XML, then replaces that key's module with this one, so later
 * property reads turn the plain values into typed ones. The contract value packs five counts into
 * one fixed-width text.
 */
using System;
using System.Collections.Generic;

namespace Lanvatia.Licence
{
    public class CModuleApp : CModule
    {
        #region Variables
        private const string _ID = "APP01";
        private const string _Name = "Application Module";

        private CKeyValueContract m_objKeyValueContract = null;
        private CKeyValueDate m_objKeyValueDate = null;
        private CKeyValue m_objClientCode = null;
        #endregion Variables

        #region Properties
        public CKeyValueContract Contract
        {
            get
            {
                // ContainsValue compares references here, so the wrapper is recreated whenever its
                // entry has been replaced, for example by a plain value copied from XML, and the
                // new wrapper takes over that entry's text.
                if (m_objKeyValueContract == null || !this.KeyValues.ContainsValue(m_objKeyValueContract))
                {
                    m_objKeyValueContract = new CKeyValueContract(this);
                }
                return m_objKeyValueContract;
            }
        }

        public CKeyValueDate Dates
        {
            get
            {
                if (m_objKeyValueDate == null || !this.KeyValues.ContainsValue(m_objKeyValueDate))
                {
                    m_objKeyValueDate = new CKeyValueDate(this);
                }
                return m_objKeyValueDate;
            }
        }

        public CKeyValue ClientCode
        {
            get
            {
                if (m_objClientCode == null || !this.KeyValues.ContainsValue(m_objClientCode))
                {
                    // Reuses a client code already stored under INF01, otherwise adds an empty
                    // one.
                    if (this.KeyValues.ContainsKey("INF01"))
                    {
                        m_objClientCode = this.KeyValues["INF01"];
                    }
                    else
                    {
                        m_objClientCode = new CKeyValue("INF01", "Client Code", "");
                        this.AddKeyValue(m_objClientCode);
                    }
                }
                return m_objClientCode;
            }
        }
        #endregion Properties
        #region Constructors
        public CModuleApp()
            : base(_ID, _Name)
        {
            this.Initialize();
        }
        public CModuleApp(CKey parentKey)
            : base(_ID, _Name)
        {
            this.Initialize();
            // Initialize has already registered typed wrappers; copying replaces them with the
            // stored entries, and the next property read wraps those entries again.
            if (parentKey.Modules.ContainsKey(_ID))
            {
                CModule mod = parentKey.Modules[_ID];
                foreach (CKeyValue keyValue in mod.KeyValues.Values)
                {
                    this.AddKeyValue(keyValue);
                }
            }
            // AddModule replaces any module with the same ID and sets the master seed, which then
            // reaches every key value here.
            parentKey.AddModule(this);
        }
        #endregion Constructors

        public void Initialize()
        {
            // Reading each property creates and registers its wrapper, and each setter recombines
            // the text, so all three values exist with zero or empty content.
            this.Contract.Computers = 0;
            this.Contract.Employees = 0;
            this.Contract.UserAccounts = 0;
            this.Contract.Scanners = 0;
            this.Contract.Servers = 0;
            this.Dates.DateFrom = new DateTime();
            this.Dates.DateTo = new DateTime();
            this.ClientCode.Value = "";
        }
    }

    public class CKeyValueContract : CKeyValue
    {
        #region Variables
        private const string _ID = "CNTR01";
        private const string _Name = "Contract Values";
        private int m_iComputers;
        private int m_iUserAccounts;
        private int m_iEmployees;
        private int m_iScanners;
        private int m_iServers;
         #endregion Variables
        
        #region Properties
        /// <summary>
        /// This hides the base property rather than overriding it, so code using a CKeyValue
        /// reference, such as serial building or ReadSerial, uses the stored text directly without
        /// splitting it; the setters below keep that text up to date.
        /// </summary>
        public new string Value
        {
            get
            {
                if (string.IsNullOrEmpty(base.Value))
                {
                    this.CombineValues();
                }
                return base.Value;
            }
            set
            {
                base.Value = value;
                this.SplitValues();
            }
        }


        public int Computers
        {
            get { return m_iComputers; }
            set { m_iComputers = value; this.CombineValues(); }
        }

        public int UserAccounts
        {
            get { return m_iUserAccounts; }
            set { m_iUserAccounts = value; this.CombineValues(); }
        }

        public int Employees
        {
            get { return m_iEmployees; }
            set { m_iEmployees = value; this.CombineValues(); }
        }

        public int Scanners
        {
            get { return m_iScanners; }
            set { m_iScanners = value; this.CombineValues(); }
        }

        public int Servers
        {
            get { return m_iServers; }
            set { m_iServers = value; this.CombineValues(); }
        }
        #endregion Properties
        #region Constructors
        public CKeyValueContract()
            : base(_ID, _Name, "")
        {
        }

        public CKeyValueContract(string sValue)
            : base(_ID, _Name, "")
        {
            this.Value = sValue;
        }

        public CKeyValueContract(CModule parentMod) 
            : base(_ID, _Name, "")
        {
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
            // Five zero-padded six-digit fields, 30 characters; Computers 12 with the rest 0 gives
            // "000012" followed by four "000000".
            base.Value = string.Format("{0:000000}{1:000000}{2:000000}{3:000000}{4:000000}", Computers, UserAccounts, Employees, Scanners, Servers);
        }

        private void SplitValues()
        {
            string sKeyValue = base.Value;
            if (!string.IsNullOrEmpty(sKeyValue))
            {
                // The fixed six-character slices line up only while each count is between 0 and
                // 999999; a text shorter than 30 characters or a non-numeric slice throws.
                this.m_iComputers = int.Parse(sKeyValue.Substring(0, 6));
                sKeyValue = sKeyValue.Remove(0, 6);

                this.m_iUserAccounts = int.Parse(sKeyValue.Substring(0, 6));
                sKeyValue = sKeyValue.Remove(0, 6);

                this.m_iEmployees = int.Parse(sKeyValue.Substring(0, 6));
                sKeyValue = sKeyValue.Remove(0, 6);

                this.m_iScanners = int.Parse(sKeyValue.Substring(0, 6));
                sKeyValue = sKeyValue.Remove(0, 6);

                this.m_iServers = int.Parse(sKeyValue.Substring(0, 6));
                sKeyValue = sKeyValue.Remove(0, 6);
            }
        }
        #endregion Private methods
    }
}
