/*
 * Forwards to YSPHistory_DAL and returns the concentration history view as an IQueryable for
 * further composition.
 */
using System.Linq;
using WindApi.DAL.LGMS.YouSePu;
using WindApi.Models.LGMS.YouSePu;

namespace WindApi.BLL.LGMS.YouSePu
{
    public class YSPHistory_BLL
    {
        internal IQueryable<YSP_VConcnHistory> GetConcnHistoryView(int? deviceid)
        {
            return new YSPHistory_DAL().GetConcnHistoryView(deviceid);
        }
    }
}
