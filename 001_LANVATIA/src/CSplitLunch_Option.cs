/*
 * Maps one row of tblSplitLunch_Option to an object. Constructing with an ID loads that row, and
 * Load(DataTable, int) fills the fields from a result row and clears the changed flag. Save checks
 * whether the row exists to choose between Update and Insert. The m_blnValuesUpdated flag is set
 * by the setter, Initialize and the loaders and writers, and it decides whether Save writes
 * anything unless forced. The related shift list is fetched lazily and dropped by ClearObjects, so
 * the next access queries it again.
 */
namespace LANVATIA {
    public class CSplitLunch_Option : CEntityBase {

        public enum Fields {
            None,
            SplitLunch_OptionID,
            Description
        }

        private CShiftList m_objShifts;
        public CShiftList Shifts {
            get {
                // The list is built on first access and filtered by the ID held at that moment, so
                // it keeps that filter until ClearObjects runs.
                if (m_objShifts == null) { m_objShifts = new CShiftList(CShiftList.FilterBy.SplitLunch_Option,this.SplitLunch_OptionID); }
                return m_objShifts;
            }
        }

        public override void ClearObjects() {
            m_objShifts = null; //set to [Nothing] before running base (parent class) version
            base.ClearObjects();
        }


        private int m_intSplitLunch_OptionID;
        public int SplitLunch_OptionID { get { return m_intSplitLunch_OptionID; } }
        
        
        
        
        private string m_strDescription;
        public string Description {
            get { return ENCD.Decode(m_strDescription); }
            set {
                m_strDescription = value;
                this.m_blnValuesUpdated = true;
            }
        }
        
        
        
        
        
        public CSplitLunch_Option() { Initialize(); }
        public CSplitLunch_Option(int intSplitLunch_OptionID) {
            Initialize();
            m_intSplitLunch_OptionID = intSplitLunch_OptionID;
            Load();
        }

        protected void Initialize() {
            m_strDescription = "";
            // A fresh object counts as changed, so its first Save writes a row even if Description
            // was never set.
            m_blnValuesUpdated = true;
            ClearObjects();
        }

        /// <summary>
        /// Doubling single quotes means a value such as O'Brien goes into the statement as O''Brien
        /// and stays inside its quoted literal; null is returned as null.
        /// </summary>
        private static string SqlText(string strValue) {
            return strValue == null ? null : strValue.Replace("'", "''");
        }
        
        public override void Load() {
            m_objAccess.ExecuteSelect("SELECT * FROM tblSplitLunch_Option WHERE ([SplitLunch_OptionID] = " + this.SplitLunch_OptionID + ")");
            // When no row matches, the fields keep their Initialize values apart from the ID and
            // the flag stays true, so a later Save inserts under that ID.
            if (m_objAccess.RowCount > 0) { this.Load(m_objAccess.GetDataTable(), 0); }
            base.Load();
        }

        public override void Load(System.Data.DataTable dtDataSource, int intIndex) {
            if (dtDataSource.Rows.Count > intIndex) {
                // Resetting first clears the cached shift list and earlier values, so nothing from
                // a previous row survives the reload.
                this.Initialize();

                // A cell that comes back null falls back to 0 here and to an empty string for
                // Description.
                m_intSplitLunch_OptionID = (int) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SplitLunch_OptionID") ?? 0);

                m_strDescription = (string) (m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Description") ?? "");

                m_blnValuesUpdated = false;
            }
            else {
                throw new System.Exception("Index is Out of Bounds. You cannot populate this CSplitLunch_Option with a record who's index is greater than the maximum rows in the DataTable from the Select.");
            }

            base.Load();
        }

        protected override void Insert() {
            // An ID of 0 means none has been assigned yet, so the next available one is taken from
            // the table; if the result is still not above 0, the else branch throws.
            if (this.SplitLunch_OptionID == 0) { this.m_intSplitLunch_OptionID = m_objAccess.GetNextAvailableID("tblSplitLunch_Option"); }
            if (this.SplitLunch_OptionID > 0) {
                string strSQL = "INSERT INTO tblSplitLunch_Option ([SplitLunch_OptionID], [Description]) ";
                strSQL += "VALUES (" + m_intSplitLunch_OptionID + ", '" + SqlText(ENCD.Encode(m_strDescription)) + "')";
                m_objAccess.ExecuteInsert(strSQL);
                m_blnValuesUpdated = false;
            }
            else {
                throw new System.Exception("Composite Primary Keys cannot be 0.  You tried to save a CSplitLunch_Option entry with not all Primary Keys set to greater than 0.");
            }
            base.Insert();
        }

        protected override void Update() {
            string strSQL = "UPDATE tblSplitLunch_Option SET [Description] = '" + SqlText(ENCD.Encode(m_strDescription)) + "' WHERE ([SplitLunch_OptionID] = " + this.SplitLunch_OptionID + ")";
            m_objAccess.ExecuteUpdate(strSQL);
            m_blnValuesUpdated = false;
            base.Update();
        }

        public override void Delete() {
            // Related records are handled before this row's DELETE is issued.
            this.DeleteRelated();
            m_objAccess.ExecuteDelete("DELETE FROM tblSplitLunch_Option WHERE ([SplitLunch_OptionID] = " + this.SplitLunch_OptionID + ")");
            base.Delete();
        }

        public override void Save(bool blnSaveLinked, bool blnForce) {
            // SaveForeign runs before this row is written and SaveRelated after it, whether or not
            // this row itself needed writing.
            if (blnSaveLinked == true) { this.SaveForeign(); }

            if (m_blnValuesUpdated || blnForce) {
                // A row found under this ID leads to Update and none leads to Insert, so an object
                // built with an ID that is not yet stored is inserted with that ID.
                m_objAccess.ExecuteSelect("SELECT * FROM tblSplitLunch_Option WHERE ([SplitLunch_OptionID] = " + this.SplitLunch_OptionID + ")");
                if (m_objAccess.RowCount > 0) { this.Update(); } else { this.Insert(); }
                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked == true) { this.SaveRelated(); }
        }
    }
}
