/*
 * Loads every YSP_Gas row into a list within a single short-lived context, with lazy loading
 * disabled before the query runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.YouSePu;

namespace WindApi.DAL.LGMS.YouSePu
{
    public class YSPGas_DAL
    {
        internal List<YSP_Gas> GetAll()
        {
            using (var context = new YSPContext())
            {
                // The gases are serialised after the context is disposed.
                context.Configuration.LazyLoadingEnabled = false;

                return context.YSP_Gas.ToList();
            }
        }
    }
}
