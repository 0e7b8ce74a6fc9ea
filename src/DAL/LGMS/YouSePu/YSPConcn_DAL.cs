/*
 * Loads every YSP_Concn row whose DataId equals the given value into a list, opening and disposing
 * a fresh YSPContext on each call.
 */
using System.Collections.Generic;
using System.Linq;
using WindApi.Models.LGMS.YouSePu;
namespace WindApi.DAL.LGMS.YouSePu
{
    public class YSPConcn_DAL
    {
        internal List<YSP_Concn> GetConcnList(int dataId, int? deviceId)
        {
            using (YSPContext context=new YSPContext())
            {
                return context.YSP_Concn.Where(c => c.DataId == dataId).ToList();
            }
        }
    }
}
