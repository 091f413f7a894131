using System.Data;
using System.Windows.Forms;

namespace LANVATIA
{
    /// <summary>
    /// Base for table-backed entities. Subclass overrides do their database work first and then
    /// call these base methods, so each event is raised after the change has been made.
    /// </summary>
    public abstract class CEntityBase
    {
        /// <summary>
        /// Each instance owns its own CAccess. RowCount and GetDataTable reflect the last select
        /// run through this instance, so the existence check in Save replaces any result loaded
        /// earlier.
        /// </summary>
        protected CAccess m_objAccess = new CAccess();
        protected CEncoder ENCD = new CEncoder();

        #region Entity Events

        public event LANVATIA.DataBaseEventHandler DataBaseInserted;
        public event LANVATIA.DataBaseEventHandler DataBaseUpdated;
        public event LANVATIA.DataBaseEventHandler DataBaseDeleted;
        public event LANVATIA.DataBaseEventHandler DataBaseSelected;
        public event LANVATIA.DataBaseEventHandler DataBaseSaved;

        /// <summary>
        /// Set by property setters and on initialize, and cleared after a load, insert or update.
        /// Save writes only while it is true, unless forced.
        /// </summary>
        protected bool m_blnValuesUpdated = false;

        /// <summary>Are Any Variablle Values Updated for this Entity (i.e. unsaved work)</summary>
        public bool ValuesUpdated
        {
            get { return m_blnValuesUpdated; }
        }

        /// <summary>Calls the DataBaseInsert Event</summary>
        protected virtual void Insert()
        {
            if (this.DataBaseInserted != null)
            {
                this.DataBaseInserted();
            }
        }

        /// <summary>Calls the DataBaseUpdate Event</summary>
        protected virtual void Update()
        {
            if (this.DataBaseUpdated != null)
            {
                this.DataBaseUpdated();
            }
        }
        
        /// <summary>Calls the DataBaseDelete Event</summary>
        public virtual void Delete()
        {
            if (this.DataBaseDeleted != null)
            {
                this.DataBaseDeleted();
            }
        }

        /// <summary>Calls the DataBaseSelect Event</summary>
        public virtual void Load()
        {
            if (this.DataBaseSelected != null)
            {
                this.DataBaseSelected();
            }
        }

        /// <summary>Calls the DataBaseSelect Event</summary>
        public virtual void Load(System.Data.DataTable dtDataSource, int intIndex)
        {
            if (this.DataBaseSelected != null)
            {
                this.DataBaseSelected();
            }
        }

        /// <summary>Calls the DataBase Save Event</summary>
        public virtual void Save()
        {
            this.Save(false, false);
        }

        /// <summary>Calls the DataBase Save Event</summary>
        public virtual void Save(bool blnSaveLinked, bool blnForce)
        {
            if (this.DataBaseSaved != null)
            {
                this.DataBaseSaved();
            }
        }

        #endregion

        /// <summary>
        /// These are empty hooks here. Subclasses override ClearObjects to drop their cached child
        /// lists.
        /// </summary>
        public virtual void ClearObjects()
        {
            //Clear objects of Entities
        }

        public virtual void SaveForeign()
        {
            //Save the Foriegn Key Linked Entities
        }

        public virtual void SaveRelated()
        {
            //Save the Related Entities (Property Relations)
        }

        public virtual void DeleteRelated()
        {
            //Delete the Related Entities (Property Relations)
        }

    }
}
