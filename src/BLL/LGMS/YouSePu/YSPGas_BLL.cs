/*
 * Returns the full gas list from YSPGas_DAL. YSPLastInfo_BLL builds one result row from each
 * entry.
 */
using System.Collections.Generic;
using WindApi.DAL.LGMS.YouSePu;
using WindApi.Models.LGMS.YouSePu;

namespace WindApi.BLL.LGMS.YouSePu
{
    public class YSPGas_BLL
    {

        public List<YSP_Gas> GetAll() 
        {
            return new YSPGas_DAL().GetAll();
        }
    }
}
