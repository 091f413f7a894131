/*
 * Represents one row of tblSetting, a key and value pair that may belong to a user, and offers
 * static GetValue and SetValue helpers on top of it. Load reads a row by SettingID. Save writes
 * only when values changed or a save is forced, choosing Update or Insert after checking whether
 * the row exists. The static helpers share one lazily created CSettingList across all callers, and
 * a key that is read but missing is created and saved with an empty value. The LanvatiaUser
 * property loads the linked user on demand and keeps LanvatiaUserID in step with it through event
 * handlers.
 */
using System;
using System.Data;
using System.Linq;


namespace LANVATIA
{
    public class CSetting : CEntityBase
    {
        private int m_intSettingID;
        private string m_strSettingKey;
        private string m_strValue;
        private int m_intLanvatiaUserID;
        private DataTable m_propertiesTable;

        /// <summary>
        /// Cache shared by every caller of the static helpers; it is created on first use or by
        /// ForceNew, and new settings are appended to it as they are created.
        /// </summary>
        private static CSettingList m_SettingList;


        private CLanvatiaUser m_objLanvatiaUser;




        public int SettingID
        {
            get { return m_intSettingID; }
        }


        /// <summary>
        /// The getter passes the stored text through ENCD.Decode; the setter stores the value as
        /// given and marks the entity for saving.
        /// </summary>
        public string SettingKey
        {
            get { return (ENCD.Decode(m_strSettingKey)); }
            set { m_strSettingKey = value; m_blnValuesUpdated = true; }
        }

        /// <summary>
        /// Read and written the same way as SettingKey.
        /// </summary>
        public string Value
        {
            get { return (ENCD.Decode(m_strValue)); }
            set { m_strValue = value; m_blnValuesUpdated = true; }
        }

        public int LanvatiaUserID
        {
            get { return m_intLanvatiaUserID; }
            set { m_intLanvatiaUserID = value; m_blnValuesUpdated = true; }
        }


        public CSetting()
        {
            this.Initialize();
        }
        /// <summary>
        /// Loads the row with this ID at once; if none exists, the fields keep their Initialize
        /// values and the ID stays set, so a later Save inserts under this ID.
        /// </summary>
        public CSetting(int intSettingID)
        {
            this.Initialize();

            m_intSettingID = intSettingID;

            this.Load();

        }


        /// <summary>
        /// Marks the entity dirty so a new setting saves even if unchanged; SettingID is left
        /// alone, so callers set it before or after as needed.
        /// </summary>
        protected void Initialize()
        {
            m_strSettingKey = "";
            m_strValue = "";
            m_intLanvatiaUserID = 0;

            m_blnValuesUpdated = true;

            this.ClearObjects();
        }


        public override void Load()
        {
            // A missing row leaves the entity as it was and raises no error.
            m_objAccess.ExecuteSelect("SELECT * FROM tblSetting WHERE ([SettingID] = " + SettingID + ")");
            if (m_objAccess.RowCount > 0)
            {
                Load(m_objAccess.GetDataTable(), 0);
            }

            base.Load();
        }

        public override void Load(DataTable dtDataSource, int intIndex)
        {
            // Any index from 0 to Rows.Count - 1 loads; one at or past the row count throws.
            if (dtDataSource.Rows.Count > intIndex)
            {
                this.Initialize();

                // Null cells become 0 or "", so a row with no user gives LanvatiaUserID 0.
                m_intSettingID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SettingID") ?? 0);
                // Insert and Update store each quote doubled, so the doubling is undone here.
                m_strSettingKey = ((string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "SettingKey") ?? "")).Replace("''", "'");
                m_strValue = ((string)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "Value") ?? "")).Replace("''", "'");
                m_intLanvatiaUserID = (int)(m_objAccess.GetCellValueObject(dtDataSource, intIndex, "LanvatiaUserID") ?? 0);

                // Freshly loaded values match the database, so the next Save writes nothing unless
                // values change or the save is forced.
                m_blnValuesUpdated = false;

            }
            else
            {
                throw (new Exception("Index is Out of Bounds. You cannot populate this CSetting with a record who's index is greater than the maximum rows in the DataTable from the Select."));
            }

            base.Load();

        }

        protected override void Insert()
        {
            // An ID of 0 means unsaved, so the next free ID is fetched; e.g. if GetNextAvailableID
            // returns 12, the row is inserted as 12. A negative ID skips this and reaches the
            // exception below.
            if (this.SettingID == 0)
            {
                m_intSettingID = m_objAccess.GetNextAvailableID("tblSetting");
            }

            if (this.SettingID > 0)
            {

                string strSQL = "INSERT INTO tblSetting ([SettingID], [SettingKey], [Value], [LanvatiaUserID]) ";
                // Key and value are passed through ENCD.Encode and then have single quotes
                // doubled, the reverse of the order that Load and the getters use.
                strSQL += "VALUES (" + m_intSettingID + ", '" + ENCD.Encode(m_strSettingKey).Replace("'", "''") + "', '" + ENCD.Encode(m_strValue).Replace("'", "''") + "', " + m_objAccess.GetForeignKeyString(this.m_intLanvatiaUserID) + ")";
                m_objAccess.ExecuteInsert(strSQL);

                m_blnValuesUpdated = false;
            }
            else
            {
                throw (new Exception("Composite Primary Keys cannot be 0.  You tried to save a CSetting entry with not all Primary Keys set to greater than 0."));
            }

            base.Insert();
        }
        protected override void Update()
        {
            // Rewrites every column but SettingID, locating the row by the current ID.
            string strSQL = "UPDATE tblSetting SET [SettingKey] = '" + ENCD.Encode(m_strSettingKey).Replace("'", "''") + "', [Value] = '" + ENCD.Encode(m_strValue).Replace("'", "''") + "', [LanvatiaUserID] = " + m_objAccess.GetForeignKeyString(this.m_intLanvatiaUserID) + " WHERE ([SettingID] = " + this.SettingID + ")";
            m_objAccess.ExecuteUpdate(strSQL);

            m_blnValuesUpdated = false;

            base.Update();
        }

        public override void Delete()
        {
            // Related entries are removed before the setting row itself.
            DeleteRelated();

            m_objAccess.ExecuteDelete("DELETE FROM tblSetting WHERE ([SettingID] = " + this.SettingID + ")");

            base.Delete();
        }



        public override void Save(bool blnSaveLinked, bool blnForce)
        {
            if (blnSaveLinked)
            {
                // If saving the user raises DataBaseSaved, the handler copies its ID and marks
                // this setting dirty, so the write below stores the new foreign key.
                SaveForeign();
            }

            if (m_blnValuesUpdated || blnForce)
            {
                // The existence check decides between Insert and Update, so an entity built with
                // an ID not yet in the table is inserted rather than updated.
                m_objAccess.ExecuteSelect("SELECT * FROM tblSetting WHERE ([SettingID] = " + this.SettingID + ")");

                if (m_objAccess.RowCount > 0)
                {
                    Update();
                }
                else
                {
                    Insert();
                }
                base.Save(blnSaveLinked, blnForce);
            }

            if (blnSaveLinked)
            {
                // Related entries are saved after this row has been written.
                SaveRelated();
            }

        }


        /// <summary>
        /// Replaces the shared cache with a new list, so later lookups search it instead of the
        /// entries cached before.
        /// </summary>
        public static void ForceNew()
        {
            m_SettingList = new CSettingList();
        }

        /// <summary>
        /// Matches on key alone, so the first cached setting with that key wins whatever its user
        /// ID; an empty key returns "" without creating the cache.
        /// </summary>
        public static string GetValue(string keyname)
        {
            if (keyname != "")
            {
                if (m_SettingList == null)
                {
                    m_SettingList = new CSettingList();
                }


                var setting = m_SettingList.FirstOrDefault(x => x.SettingKey == keyname);

                // A missing key is saved as a new row with an empty value and cached, so the
                // lookup below finds it and returns "".
                if (setting == null)
                {
                    setting = new CSetting();
                    setting.SettingKey = keyname;
                    setting.Value = "";
                    setting.Save();
                    m_SettingList.Add(setting);
                }

                if (m_SettingList.FirstOrDefault(x => x.SettingKey == keyname) == null)
                {
                    return "";
                }
                else
                {
                    return m_SettingList.FirstOrDefault(x => x.SettingKey == keyname).Value;
                }

            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Matches on key alone; an absent key is cached first, and Save then inserts it the first
        /// time and updates it later, because Save checks whether the row exists.
        /// </summary>
        public static void SetValue(string keyname, string value)
        {
            if (keyname != "")
            {
                if (m_SettingList == null)
                {
                    m_SettingList = new CSettingList();
                }

                var setting = m_SettingList.FirstOrDefault(x => x.SettingKey == keyname);

                if (setting == null)
                {
                    setting = new CSetting();
                    setting.SettingKey = keyname;
                    m_SettingList.Add(setting);
                }
                setting.Value = value;
                setting.Save();
            }
        }

        /// <summary>
        /// Only a setting with both this key and this user ID matches, so each user gets a separate
        /// row. Example: GetValue(k, 3) with only a row for user 5 creates and saves a row for user
        /// 3 and returns "".
        /// </summary>
        public static string GetValue(string keyname, int UserID)
        {
            if (keyname != "")
            {
                if (m_SettingList == null)
                {
                    m_SettingList = new CSettingList();
                }


                var setting = m_SettingList.FirstOrDefault(x => x.SettingKey == keyname && x.LanvatiaUserID == UserID);

                if (setting == null)
                {
                    setting = new CSetting();
                    setting.SettingKey = keyname;
                    setting.Value = "";
                    setting.LanvatiaUserID = UserID;
                    setting.Save();
                    m_SettingList.Add(setting);

                }

                return setting.Value;

            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same pairing rule as the user overload of GetValue; the new row is cached before Value
        /// is assigned and saved.
        /// </summary>
        public static void SetValue(string keyname, int UserID, string value)
        {
            if (keyname != "")
            {
                if (m_SettingList == null)
                {
                    m_SettingList = new CSettingList();
                }

                var setting = m_SettingList.FirstOrDefault(x => x.SettingKey == keyname && x.LanvatiaUserID == UserID);

                if (setting == null)
                {
                    setting = new CSetting();
                    setting.SettingKey = keyname;
                    setting.LanvatiaUserID = UserID;
                    m_SettingList.Add(setting);
                }
                setting.Value = value;
                setting.Save();
            }

        }

        public CLanvatiaUser LanvatiaUser
        {
            get
            {
                // The user is reloaded when none is cached or the cached one no longer matches
                // LanvatiaUserID. An ID of 0 or less gives an empty user.
                if (this.m_objLanvatiaUser == null || this.m_objLanvatiaUser.LanvatiaUserID != this.LanvatiaUserID)
                {
                    // Load Related Parent Table Entries if not loaded or different.
                    if (this.LanvatiaUserID > 0)
                    {
                        this.m_objLanvatiaUser = new CLanvatiaUser(this.LanvatiaUserID);
                    }
                    else
                    {
                        this.m_objLanvatiaUser = new CLanvatiaUser();
                    }
                    // These handlers keep LanvatiaUserID in step with the user object. A save or
                    // select copies its ID here, and a delete resets the ID to 0.
                    this.m_objLanvatiaUser.DataBaseSelected += new DataBaseEventHandler(this.m_objLanvatiaUser_DataBaseCommit);
                    this.m_objLanvatiaUser.DataBaseDeleted += new DataBaseEventHandler(this.m_objLanvatiaUser_Delete);
                    this.m_objLanvatiaUser.DataBaseSaved += new DataBaseEventHandler(this.m_objLanvatiaUser_DataBaseCommit);
                }
                return this.m_objLanvatiaUser;
            }
            // value must not be null; its ID is copied at once, the entity is marked dirty, and
            // the same three handlers as in the getter are attached.
            set
            {
                this.m_intLanvatiaUserID = value.LanvatiaUserID;
                this.m_blnValuesUpdated = true;
                this.m_objLanvatiaUser = value;
                this.m_objLanvatiaUser.DataBaseSelected += new DataBaseEventHandler(this.m_objLanvatiaUser_DataBaseCommit);
                this.m_objLanvatiaUser.DataBaseDeleted += new DataBaseEventHandler(this.m_objLanvatiaUser_Delete);
                this.m_objLanvatiaUser.DataBaseSaved += new DataBaseEventHandler(this.m_objLanvatiaUser_DataBaseCommit);
            }
        }


        /// <summary>
        /// Dropping the cached user makes the next LanvatiaUser read load it again from
        /// LanvatiaUserID.
        /// </summary>
        public override void ClearObjects()
        {

            this.m_objLanvatiaUser = null;

            base.ClearObjects();
        }

        /// <summary>
        /// Only a user already loaded or assigned through LanvatiaUser is saved; otherwise nothing
        /// happens.
        /// </summary>
        public override void SaveForeign()
        {

            if (this.m_objLanvatiaUser != null)
            {
                this.m_objLanvatiaUser.Save();
            }
        }


        /// <summary>
        /// Marking the setting dirty makes the next Save write the new foreign key even when
        /// nothing else changed.
        /// </summary>
        private void m_objLanvatiaUser_DataBaseCommit()
        {
            this.m_intLanvatiaUserID = this.m_objLanvatiaUser.LanvatiaUserID;
            this.m_blnValuesUpdated = true;
        }


        /// <summary>
        /// The setting keeps its own row; only its user link is cleared and marked for saving.
        /// </summary>
        private void m_objLanvatiaUser_Delete()
        {
            this.m_intLanvatiaUserID = 0;
            this.m_blnValuesUpdated = true;
        }

        /// <summary>
        /// None plus one name for each tblSetting column that Insert writes.
        /// </summary>
        public enum Fields
        {
            None,
            SettingID,
            SettingKey,
            Value,
            LanvatiaUserID
        }
    }
}
