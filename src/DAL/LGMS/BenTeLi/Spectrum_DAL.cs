/*
 * Fetches the newest Spectrum rows through a BenTeLiContext2 that each method creates via
 * ContextFactory and disposes before returning. "Newest" means the greatest sample_time per
 * entity_id. Lookups cover a set of ids, a single id, or an id found from turbine and entity
 * names, the last returning only sample_data.
 */
namespace WindApi.DAL.LGMS.BenTeLi
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using WindApi.Models.LGMS.BenTeLi;

    public class Spectrum_DAL
    {
        /// <summary>
        /// Rows tied at the newest time are all kept; ids with no rows add nothing, so no matches
        /// gives an empty list.
        /// </summary>
        internal IList<Spectrum> GetLastList(string[] entityIds)
        {
            using (BenTeLiContext2 context = ContextFactory.CreateContext())
            {
                var data = context.Spectrum.Where(t => entityIds.Contains(t.entity_id));

                // Keeps each spectrum whose sample_time equals the newest sample_time in Spectrum
                // for the same entity_id.
                return data.Where(t1 => t1.sample_time == context.Spectrum.Where(t2 => t2.entity_id == t1.entity_id).Max(t => t.sample_time)).ToList();
            }
        }

        #region 最新频谱
        /// <summary>
        /// 本体利时 获取时间最新数据
        /// </summary>
        /// <param name="entityId"></param>
        /// <returns></returns>
        internal Spectrum GetLastData(string entityId)
        {
            using (BenTeLiContext2 context = ContextFactory.CreateContext())
            {
                // Returns null when the entity has no rows; with ties, which row comes first is
                // not fixed.
                return context.Spectrum.Where(t => t.entity_id == entityId).OrderByDescending(t => t.sample_time).FirstOrDefault();
            }
        }

        /// <summary>
        /// 本体利时获取最新采样数据
        /// </summary>
        /// <param name="turbineName"></param>
        /// <param name="entityName"></param>
        /// <returns></returns>
        internal byte[] GetLastSampleData(string turbineName, string entityName)
        {
            string entityId = new BTLEntity_DAL().GetEntityId(turbineName, entityName, 5);

            byte[] byteData = null;

            using (BenTeLiContext2 context = ContextFactory.CreateContext())
            {
                var list = context.Spectrum.Where(t => t.entity_id == entityId);

                // list is already limited to entityId, so the inner filter reuses the same id and
                // this yields one row at the newest sample_time.
                var data = list.Where(t1 => t1.sample_time == list.Where(t2 => t2.entity_id == t1.entity_id).Max(t => t.sample_time)).FirstOrDefault();

                // With no row, byteData stays null, so callers receive null rather than an empty
                // array.
                if (data != null)
                {
                    byteData = data.sample_data;
                }
            }

            return byteData;
        }

        #endregion
    }

}
