/*
 * Forwards to YPHistory_DAL and returns its IQueryable, so callers can add filters before the
 * query is enumerated.
 */
using System.Linq;
using WindApi.DAL.LGMS.YouPin;
using WindApi.Models.LGMS.YouPin;

namespace WindApi.BLL.LGMS.YouPin
{
    public class YPHistory_BLL
    {
        public IQueryable<YP_VHistory> GetAllVHistoryLazy(int? tancheId)
        {
            return new YPHistory_DAL().GetAllVHistoryLazy(tancheId);
        }
    }
}
