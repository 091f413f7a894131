/*
 * Applies schema and data changes to a SQL Server database only when the database does not already
 * hold them. LoadTableLists must run first: it empties Queries and reads the catalog into static
 * snapshots of primary key names, foreign key names, table names and per-table column names. Most
 * Add methods compare their arguments against these snapshots and run a statement through CAccess
 * only when the object is missing (create, add) or present (drop, delete). ExecuteUpdateQuery and
 * AddUpdateValues instead track completed work through CSetting keys. The snapshots are not
 * refreshed after a statement runs, so they describe the database as it was at load time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LANVATIA.Class.Global;
using System.Data;

namespace LANVATIA.Class.DataBaseUpdate
{
    public static class g_DataBaseUpdate
    {
        /// <summary>
        /// Names of user tables that pass the name filter in LoadTableList. AddCreateTableQuery,
        /// AddCreateTable and AddDropTableQuery check against this list with exact, case-sensitive
        /// matches.
        /// </summary>
        public static List<string> TableStringList
        {
            get;
            set;
        }
        /// <summary>
        /// Names of every primary key constraint in the database, on any table;
        /// AddCreatePrimaryQuery reads it.
        /// </summary>
        public static List<string> PrimaryKeyList
        {
            get;
            set;
        }
        /// <summary>
        /// Foreign key names from LoadForeignKeyList. A key over several columns appears once per
        /// column pair, which the FirstOrDefault lookups tolerate.
        /// </summary>
        public static List<string> ForeignKeyList
        {
            get;
            set;
        }
        /// <summary>
        /// Maps each filtered table name to its column names in colid order. AddColumnsQuery,
        /// AddDropColumnQuery and AddAlterColumnQuery read it.
        /// </summary>
        public static Dictionary<string, List<string>> TableColumnValues
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the statements that AddUpdateValues queues. This class only fills the list, so
        /// running the statements is left to the caller.
        /// </summary>
        public static List<string> Queries
        {
            get;
            set;
        }
        /// <summary>
        /// The order of the four loads does not matter, since each one reads the catalog
        /// separately. Queries is replaced with an empty list, which drops anything queued before.
        /// </summary>
        public static void LoadTableLists()
        {
            Queries = new List<string>();
            LoadPrimaryKeyList();
            LoadForeignKeyList();
            LoadTableList();
            LoadTableColumnList();
        }
        public static bool TableExists(string sTable)
        {
            // Scans the cached rows of m_TableList rather than TableStringList, with an exact,
            // case-sensitive comparison; after LoadTableList both hold the same names.
            for (int i = 0; i < m_TableList.RowCount; i++)
            {
                if (m_TableList.GetCellValue(i, "table_name") == sTable)
                {
                    return true;
                }
            }
            return false;
        }
        public static void LoadTableList()
        {
            // DISTINCT is needed because the joins to syscolumns and systypes return one row per
            // column. Only user tables (xtype 'U') whose names contain one of the listed fragments
            // are kept.
            m_TableList.ExecuteSelect(@"
SELECT distinct table_name=sysobjects.name
    FROM sysobjects 
    JOIN syscolumns ON sysobjects.id = syscolumns.id
    JOIN systypes ON syscolumns.xtype=systypes.xtype
   WHERE sysobjects.xtype='U' and (sysobjects.name like '%tbl%' 
or sysobjects.name like '%TB_USER%' 
or sysobjects.name like '%TB_EVENT_LOG%' 
or sysobjects.name like '%TB_EVENT_LOG_MODIFY%')
ORDER BY sysobjects.name");
            TableStringList = new List<string>();
            for (int i = 0; i < m_TableList.RowCount;i++ )
            {
                TableStringList.Add(m_TableList.GetCellValue(i, "table_name"));
            }
        }
        public static void LoadForeignKeyList()
        {
            // A fresh CAccess is used here, so only the FK names copied below outlive this call.
            // The table and column queries, by contrast, keep their results in static fields.
            CAccess ac = new CAccess();
            ac.ExecuteSelect(@"SELECT PKTABLE_QUALIFIER = CONVERT(SYSNAME,DB_NAME()), 
       PKTABLE_OWNER = CONVERT(SYSNAME,SCHEMA_NAME(O1.SCHEMA_ID)), 
       PKTABLE_NAME = CONVERT(SYSNAME,O1.NAME), 
       PKCOLUMN_NAME = CONVERT(SYSNAME,C1.NAME), 
       FKTABLE_QUALIFIER = CONVERT(SYSNAME,DB_NAME()), 
       FKTABLE_OWNER = CONVERT(SYSNAME,SCHEMA_NAME(O2.SCHEMA_ID)), 
       FKTABLE_NAME = CONVERT(SYSNAME,O2.NAME), 
       FKCOLUMN_NAME = CONVERT(SYSNAME,C2.NAME), 
       -- Force the column to be non-nullable (see SQL BU 325751) 
       --KEY_SEQ             = isnull(convert(smallint,k.constraint_column_id), sysconv(smallint,0)), 
       UPDATE_RULE = CONVERT(SMALLINT,CASE OBJECTPROPERTY(F.OBJECT_ID,'CnstIsUpdateCascade')  
                                        WHEN 1 THEN 0 
                                        ELSE 1 
                                      END), 
       DELETE_RULE = CONVERT(SMALLINT,CASE OBJECTPROPERTY(F.OBJECT_ID,'CnstIsDeleteCascade')  
                                        WHEN 1 THEN 0 
                                        ELSE 1 
                                      END), 
       FK_NAME = CONVERT(SYSNAME,OBJECT_NAME(F.OBJECT_ID)), 
       PK_NAME = CONVERT(SYSNAME,I.NAME), 
       DEFERRABILITY = CONVERT(SMALLINT,7)   -- SQL_NOT_DEFERRABLE 
FROM   SYS.ALL_OBJECTS O1, 
       SYS.ALL_OBJECTS O2, 
       SYS.ALL_COLUMNS C1, 
       SYS.ALL_COLUMNS C2, 
       SYS.FOREIGN_KEYS F 
       INNER JOIN SYS.FOREIGN_KEY_COLUMNS K 
         ON (K.CONSTRAINT_OBJECT_ID = F.OBJECT_ID) 
       INNER JOIN SYS.INDEXES I 
         ON (F.REFERENCED_OBJECT_ID = I.OBJECT_ID 
             AND F.KEY_INDEX_ID = I.INDEX_ID) 
WHERE  O1.OBJECT_ID = F.REFERENCED_OBJECT_ID 
       AND O2.OBJECT_ID = F.PARENT_OBJECT_ID 
       AND C1.OBJECT_ID = F.REFERENCED_OBJECT_ID 
       AND C2.OBJECT_ID = F.PARENT_OBJECT_ID 
       AND C1.COLUMN_ID = K.REFERENCED_COLUMN_ID
       AND C2.COLUMN_ID = K.PARENT_COLUMN_ID
");
            ForeignKeyList = new List<string>();
            for (int i = 0; i < ac.RowCount; i++)
            {
                ForeignKeyList.Add(ac.GetCellValue(i, "FK_NAME"));
            }
        }
        public static void LoadTableColumnList()
        {
            // Uses the same table filter as LoadTableList but returns one row per column with its
            // type name. The rows stay in m_TableColumnAccess because GetColumnType scans them
            // later.
            m_TableColumnAccess.ExecuteSelect(@"
SELECT  table_name=sysobjects.name,
        column_name=syscolumns.name,
		type_name=systypes.name
    FROM sysobjects 
    JOIN syscolumns ON sysobjects.id = syscolumns.id
    JOIN systypes ON syscolumns.xtype=systypes.xtype
   WHERE sysobjects.xtype='U' and (sysobjects.name like '%tbl%' 
or sysobjects.name like '%TB_USER%'
or sysobjects.name like '%TB_EVENT_LOG%' 
or sysobjects.name like '%TB_EVENT_LOG_MODIFY%'
)
ORDER BY sysobjects.name,syscolumns.colid
"); 
            TableColumnValues = new Dictionary<string, List<string>>();
            for (int i = 0; i < m_TableColumnAccess.RowCount;i++ )
            {
                string sTable = m_TableColumnAccess.GetCellValue(i, "table_name");
                // The dictionary lookup groups rows by table whatever order they arrive in. Within
                // a table, each column is appended in colid order.
                if (!TableColumnValues.ContainsKey(sTable))
                {
                    TableColumnValues.Add(sTable,new List<string>());
                }
                TableColumnValues[sTable].Add(m_TableColumnAccess.GetCellValue(i, "column_name"));

            }
        }
            /// <summary>
            /// Shared between LoadTableColumnList, which fills it, and GetColumnType, which reads
            /// it.
            /// </summary>
            private static CAccess m_TableColumnAccess = new CAccess();
        /// <summary>
        /// Returns the type of the first row that matches both table and column exactly. A matching
        /// row whose type is outside the six listed, such as varchar, is passed over, and if
        /// nothing else matches the result is NONE, as it is for a missing column.
        /// </summary>
        private static ColumnType GetColumnType(string sTable,string sColumn)
        {
            for (int i = 0; i < m_TableColumnAccess.RowCount; i++)
            {
                if (m_TableColumnAccess.GetCellValue(i, "table_name") == sTable &&
                    m_TableColumnAccess.GetCellValue(i, "column_name") == sColumn)
                {
                    if (m_TableColumnAccess.GetCellValue(i, "type_name") == "decimal")
                        return ColumnType.DECIMAL;
                    else if (m_TableColumnAccess.GetCellValue(i, "type_name") == "int")
                        return ColumnType.INT;
                    else if (m_TableColumnAccess.GetCellValue(i, "type_name") == "bit")
                        return ColumnType.BIT;
                    else if (m_TableColumnAccess.GetCellValue(i, "type_name") == "nvarchar")
                        return ColumnType.NVARCHAR;
                    else if (m_TableColumnAccess.GetCellValue(i, "type_name") == "text")
                        return ColumnType.TEXT;
                    else if (m_TableColumnAccess.GetCellValue(i, "type_name") == "datetime")
                        return ColumnType.DATETIME;
                }
            }
            return ColumnType.NONE;
        }
        public static void LoadPrimaryKeyList()
        {
            // Selects primary key constraints across all schemas and tables, not only the filtered
            // ones, and keeps just the constraint name.
            CAccess ac = new CAccess();
            ac.ExecuteSelect(@"  
SELECT OBJECT_NAME(OBJECT_ID) AS NameofConstraint,
SCHEMA_NAME(schema_id) AS SchemaName,
OBJECT_NAME(parent_object_id) AS TableName,
type_desc AS ConstraintType
FROM sys.objects
WHERE type_desc LIKE '%CONSTRAINT' and type_desc = 'PRIMARY_KEY_CONSTRAINT'
");
            PrimaryKeyList = new List<string>();
            for (int i = 0; i < ac.RowCount; i++)
            {
                PrimaryKeyList.Add(ac.GetCellValue(i, "NameofConstraint"));
            }
        }
        /// <summary>
        /// Holds the LoadTableList result that TableExists scans.
        /// </summary>
        private static CAccess m_TableList = new CAccess();

        #region Primary/Foreign Key Updates:
        /// <summary>
        /// Keys are table names and values are the statements to run; each statement runs at once
        /// and is not queued. A table outside the LoadTableList name filter is never in
        /// TableStringList, so its statement runs on every call.
        /// </summary>
        public static void AddCreateTableQuery(Dictionary<string, string> dictCreateTableQueries)
        { 
             foreach (KeyValuePair<string,string> keypair in dictCreateTableQueries)
             {
                 if (TableStringList.FirstOrDefault(x => x == keypair.Key) == null)
                 {
                     try
                     {
                         CAccess ac = new CAccess();
                         ac.ExecuteUpdate(keypair.Value);
                     }
                     catch (Exception er)
                     {
                         // Only the message is carried over; the original exception is not
                         // attached as InnerException. The first failure stops the remaining
                         // entries.
                         throw new Exception("Update error " + er.Message);
                     }
                 }
             }
        }
        public static void AddCreateForeignQuery(Dictionary<string, string> dictCreateForeignQueries)
        {
            foreach (KeyValuePair<string, string> keypair in dictCreateForeignQueries)
            {
                // Unlike the other lookups, this one ignores case by upper-casing both sides, so a
                // key of "fk_shift" matches "FK_Shift".
                if (ForeignKeyList.FirstOrDefault(x => x.ToUpper() == keypair.Key.ToUpper()) == null)
                {
                    ExecuteCreateTable(keypair.Value);
                }
            }
        }
        /// <summary>
        /// Despite its name, this runs any statement through ExecuteUpdate; AddCreateForeignQuery
        /// uses it for foreign key statements.
        /// </summary>
        public static void ExecuteCreateTable(string sQuery)
        {
            try
            {
                CAccess ac = new CAccess();
                ac.ExecuteUpdate(sQuery);
            }
            catch (Exception er)
            {
                throw new Exception("Update error " + er.Message);
            }
        }
        public static void AddCreatePrimaryQuery(Dictionary<string, string> dictCreateForeignQueries)
        {
            foreach (KeyValuePair<string, string> keypair in dictCreateForeignQueries)
            {
                // The key must equal the constraint name exactly, case included.
                if (PrimaryKeyList.FirstOrDefault(x => x == keypair.Key) == null)
                {
                    // A failing statement is swallowed here, unlike in the other Add methods. The
                    // loop goes on to the next entry, and the caller is not told of the failure.
                    try
                    {
                        CAccess ac = new CAccess();
                        ac.ExecuteUpdate(keypair.Value);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Runs a statement only when its key names an existing foreign key, the reverse of
        /// AddCreateForeignQuery. Here the match is case-sensitive.
        /// </summary>
        public static void AddDeleteForeignQuery(Dictionary<string, string> dictCreateForeignQueries)
        {
            foreach (KeyValuePair<string, string> keypair in dictCreateForeignQueries)
            {
                if (ForeignKeyList.FirstOrDefault(x => x ==keypair.Key) != null)
                {
                    try
                    {
                        CAccess ac = new CAccess();
                        ac.ExecuteUpdate(keypair.Value);
                    }
                    catch (Exception er)
                    {
                        throw new Exception("Update error " + er.Message);
                    }
                }
            }
        }
#endregion

        /// <summary>
        /// Runs sQuery only when the table is in the snapshot and lacks the column. Example:
        /// ("tblShift", "Colour", "alter table tblShift add Colour int") runs once; after the next
        /// LoadTableLists, Colour is listed and the call does nothing. An unknown table also does
        /// nothing.
        /// </summary>
        public static void AddColumnsQuery(string sTable,string sColumn, string sQuery)
        {
            if (TableColumnValues.ContainsKey(sTable))
            {
                if (TableColumnValues[sTable].FirstOrDefault(x => x == sColumn) == null)
                {
                    try
                    {
                        CAccess ac = new CAccess();
                        ac.ExecuteAlterTable(sQuery);
                    }
                    catch (Exception er)
                    {
                        throw new Exception("Update error " + er.Message);
                    }
                }
            }
            
        }

        /// <summary>
        /// Builds the drop statement from the two names and runs it only when both the table and
        /// the column are in the snapshot.
        /// </summary>
        public static void AddDropColumnQuery(string sTable, string sColumn)
        {
            if (TableColumnValues.ContainsKey(sTable))
            {
                if (TableColumnValues[sTable].FirstOrDefault(x => x == sColumn) != null)
                {
                    try
                    {
                        CAccess ac = new CAccess();
                        ac.ExecuteAlterTable("alter table " + sTable +" drop column "+sColumn);
                    }
                    catch (Exception er)
                    {
                        throw new Exception("Update error " + er.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Only tables in TableStringList can be dropped, so a table outside the LoadTableList name
        /// filter is left alone.
        /// </summary>
        public static void AddDropTableQuery(string sTable)
        {
            if (TableStringList.FirstOrDefault(x => x == sTable) != null)
            {
                try
                {
                    CAccess ac = new CAccess();
                    ac.ExecuteAlterTable("drop table "+sTable);
                }
                catch (Exception er)
                {
                    throw new Exception("Update error " + er.Message);
                }
            }

        }

        /// <summary>
        /// AddAlterColumnQuery writes a member's name in lower case as the SQL type. Each name
        /// other than NONE therefore has to be a valid SQL Server type name.
        /// </summary>
        public enum ColumnType
        {
            NONE,
            DECIMAL,
            INT,
            BIT,
            TEXT,
            NVARCHAR,
            DATETIME
            
        }

        /// <summary>
        /// Example: ("tblShift", "Name", ColumnType.NVARCHAR, "(100) null") runs "ALTER TABLE
        /// tblShift", a line break, then "ALTER COLUMN Name nvarchar(100) null". stypeAdd follows
        /// the type with no space, so it must start with "(" or a space.
        /// </summary>
        public static void AddAlterColumnQuery(string sTable, string sColumn, ColumnType newtype, string stypeAdd)
        {
            if (TableColumnValues.ContainsKey(sTable))
            {
                if (TableColumnValues[sTable].FirstOrDefault(x => x == sColumn) != null)
                {
                    try
                    {
                        CAccess ac = new CAccess();
                        ac.ExecuteAlterTable("ALTER TABLE "+sTable +" \r\nALTER COLUMN "+sColumn+" "+newtype.ToString().ToLower()+stypeAdd);
                    }
                    catch (Exception er)
                    {
                        throw new Exception("Update error " + er.Message);
                    }
                }
            }

        }

        /// <summary>
        /// sWhere is written right after the ID field, so it must begin with an operator: sIDField
        /// "ReasonID" and sWhere "&gt; 100" give "where ReasonID &gt; 100".
        /// </summary>
        public static void AddDeleteFieldQuery(string sTable, string sIDField, string sWhere)
        {
            CAccess ac = new CAccess();
            ac.ExecuteSelect(@"
select 
Count("+sIDField+") As MyCount "+@"
from "+sTable+@" 
where "+sIDField+" "+sWhere+@"");
            // The count is compared as text, so the delete is skipped only when GetCellValue
            // returns exactly "0".
            if (ac.GetCellValue(0, "MyCount") != "0")
            {
            try
            {
                CAccess ac1 = new CAccess();
                ac1.ExecuteUpdate("delete from "+sTable+" where "+sIDField+" "+sWhere+"");
            }
            catch (Exception er)
            {
                throw new Exception("Update error " + er.Message);
            }
            }
        }
        /// <summary>
        /// Keys are ID values, and each list holds the remaining column values in table column
        /// order, because the insert names no columns.
        /// </summary>
        public static void AddInsertStatements(Dictionary<int,List<string>> dictionary, string sTable,string sIDField)
        {
            CAccess ac = new CAccess();
            ac.ExecuteSelect("select Count(" + sIDField + ") as MyCount from " + sTable);
            // When the table's count of non-null IDs equals the number of entries, nothing is
            // inserted, even if the IDs differ. Otherwise each key not found in the table is
            // inserted.
            if (Convert.ToInt32(ac.GetCellValue(0, "MyCount")) != dictionary.Count)
            {
                CAccess ac1 = new CAccess();
                ac1.ExecuteSelect("Select * from " + sTable);
                CAccess ac2 = new CAccess();
                foreach (KeyValuePair<int, List<string>> k in dictionary)
                {
                    bool bFound = false;
                    for (int i = 0; i < ac1.RowCount; i++)
                    {
                        // IDs are compared as text, so the string form of k.Key must equal the
                        // stored value as GetCellValue returns it.
                        if (ac1.GetCellValue(i, sIDField) == k.Key.ToString())
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        // Example: key 3 with values ["Sick", "null"] gives "insert into T values
                        // (3, 'Sick', null)". "NULL" in any case stays unquoted, and every other
                        // value is wrapped in single quotes.
                        string sInsert = "insert into " + sTable + " values (" + k.Key + "{0})";
                        string sValues = "";
                        foreach (string slist in k.Value)
                        {
                            if (slist.ToUpper() != "NULL")
                            {
                                sValues += ", '" + slist + "'";
                            }
                            else
                            {
                                sValues += ", " + slist + "";
                            }
                        }
                        sInsert = string.Format(sInsert, sValues);
                        try
                        {
                            ac2.ExecuteInsert(sInsert);
                        }
                        catch (Exception er)
                        {
                            throw new Exception("Update error " + er.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the SQL text itself as a CSetting key and runs the statement only while that key is
        /// empty, storing "1" after success. Any change to the text, even in spacing, makes a new
        /// key, so the statement runs again.
        /// </summary>
        public static void ExecuteUpdateQuery (string sSQL)
        {
            if (string.IsNullOrEmpty(global::LANVATIA.CSetting.GetValue(sSQL)))
            {
                try
                {
                    CAccess ac1 = new CAccess();
                    try
                    {
                        ac1.ExecuteUpdate(sSQL);
                    }
                    catch (Exception er)
                    {
                        // The outer empty catch catches this rethrow, so no error escapes.
                        // SetValue is skipped, which leaves the key empty, so the statement is
                        // tried again on the next call.
                        throw new Exception("Update error " + er.Message);
                    }
                    global::LANVATIA.CSetting.SetValue(sSQL, "1");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// When HasBeenUpdated reports the key "Update_" + sVersion + "_" + sID (for example
        /// "Update_0221_5") as not done, this queues sQuery and marks the key at once, before
        /// anything runs the statement. If LoadTableLists has not run, Queries is null: the Add
        /// throws, the catch swallows it, and the key stays unmarked.
        /// </summary>
        public static void AddUpdateValues(string sQuery,string sVersion,string sID)
        {
            try
            {
                if (!global::LANVATIA.Class.Global.g_GlobalData.HasBeenUpdated("Update_" + sVersion+ "_"+sID))
                {
                    Queries.Add(sQuery);
                    global::LANVATIA.CSetting.SetValue("Update_" + sVersion + "_" + sID, "1");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Appends to the caller's list without any check; AddCreateTable calls it after its own
        /// check.
        /// </summary>
        public static void AddUpdate(List<string> lstQueries, string sQuery)
        {
            lstQueries.Add(sQuery);
        }
        /// <summary>
        /// Queues sQuery rather than running it, and only when sTable is absent from
        /// TableStringList.
        /// </summary>
        public static void AddCreateTable(List<string> lstQueries, string sTable,string sQuery)
        {
            if (TableStringList.FirstOrDefault(x => x == sTable) == null)
            {
                AddUpdate(lstQueries, sQuery);
            }
        }

        #region Update Queries
        /// <summary>
        /// The update has no where clause, so it rewrites every row. It leaves LanvatiaDepartmentID
        /// null where no ClockSystemID matches, and it fails if one DepartmentID matches several
        /// rows. Because it goes through ExecuteUpdateQuery, after one success it never runs again,
        /// even when new null rows appear.
        /// </summary>
        public static void UpdateDepartmentIDs()
        {
            // Counts the rows still lacking LanvatiaDepartmentID, so the update is attempted only
            // when such rows exist.
            CAccess ac = new CAccess();
            ac.ExecuteSelect(@"select count(GroupAllocationID) As MyCount from tblGroupAllocation 
Where LanvatiaDepartmentID is null");
            if (ac.GetCellValue(0, "MyCount") != "0")
            {
                g_DataBaseUpdate.ExecuteUpdateQuery(@"update tblGroupAllocation set LanvatiaDepartmentID = (select LanvatiaDepartmentID from tblLanvatiaDepartment where ClockSystemID = tbLGroupAllocation.DepartmentID)");
            }
        }
        #endregion
    }
}
