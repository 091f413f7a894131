/*
 * Holds a string list that starts empty, since the constructor adds nothing.
 */
using System.Collections.Generic;

namespace LANVATIA.General.Updates
{
    public class vs0211
    {
        public List<string> Queries
        {
            // Returns the live list itself, so callers can change its contents.
            get { return lstQueries; }
        }
        List<string> lstQueries = new List<string>();

        public  vs0211()
	{
	}
    }
}
