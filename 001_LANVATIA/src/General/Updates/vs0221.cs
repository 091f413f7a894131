/*
 * Holds a list of query strings, read through Queries, which returns the same list instance. The
 * empty constructor leaves the list empty.
 */
using System.Collections.Generic;

namespace LANVATIA.General.Updates
{
    public class vs0221 
    {        
        public List<string> Queries
        {
            get
            {
                return lstQueries;
            }
        }

        List<string> lstQueries = new List<string>();

        #region Constructor
        public vs0221()
        {
        }

        #endregion

    }
}
