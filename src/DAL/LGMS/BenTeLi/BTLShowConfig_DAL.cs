/*
 * Reads display configuration rows, either all of them or filtered by an EntityType value. Each
 * call opens its own context and returns a materialised list, so results stay usable once the
 * context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.BenTeLi;

namespace WindApi.DAL.LGMS.BenTeLi
{
    public class BTLShowConfig_DAL
    {
        /// <summary>
        /// Unfiltered; the two methods below differ only in the EntityType value they match.
        /// </summary>
        internal IList<BTL_ShowConfig> GetAllEntityList()
        {
            using (var context = new BenTeLiContext())
            {
                return context.BTL_ShowConfig.ToList();
            }
        }

        internal IList<BTL_ShowConfig> GetTrendEntityList()
        {
            using (var context = new BenTeLiContext())
            {
                return context.BTL_ShowConfig.Where(c => c.EntityType == 4).ToList();
            }
        }

        internal IList<BTL_ShowConfig> GetSpectrumEntityList()
        {
            using (var context = new BenTeLiContext())
            {
                return context.BTL_ShowConfig.Where(c => c.EntityType == 5).ToList();
            }
        }
    }
}
