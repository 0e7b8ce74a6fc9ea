/*
 * Reads entity rows through BenTeLiContext. GetEntityList loads the whole BTL_Entity table once
 * into a static list shared by every caller, while GetEntityId and GetEntities query afresh on
 * each call with a short-lived context.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.BenTeLi;

namespace WindApi.DAL.LGMS.BenTeLi
{
    public class BTLEntity_DAL
    {
        /// <summary>
        /// Null until the first GetEntityList call; rows added to the table after that are not seen
        /// by the cached list.
        /// </summary>
        static IList<BTL_Entity> _entityList = null;

        public static IList<BTL_Entity> GetEntityList()
        {
            if (_entityList == null)
            {
                using (var context = new BenTeLiContext())
                {
                    _entityList = context.BTL_Entity.ToList();
                }
            }

            return _entityList;
        }

        public string GetEntityId(string turbineName, string entityName, int type)
        {
            using (var context = new BenTeLiContext())
            {
                var entity = context.BTL_Entity.Where(d => d.turbine_name == turbineName && d.entity_name == entityName && d.type == type).FirstOrDefault();
                // No match yields an empty string rather than null.
                if (entity == null)
                    return "";

                return entity.entity_id;
            }
        }

        internal static List<Entity> GetEntities()
        {
            using (var context = new BenTeLiContext())
            {
                return context.Entity.ToList();
            }
        }
    }
}
