// Version specific updates

using System;
using System.Collections.Generic;

namespace LANVATIA.General.Updates
{
    public class vs0213
    {
        private List<string> lstQueries = new List<string>();

        /// <summary>
        /// Returns the list itself, so queries a caller adds stay in this instance.
        /// </summary>
        public List<string> Queries
        {
            get { return lstQueries; }
        }


        public vs0213()
        {

        }

    }
}
