/*
 * Builds the latest per-gas snapshot for one device. GetLastInfo reads the device's newest data
 * record, then that record's concentration rows, the full gas list and the current warnings. It
 * then emits one YSP_Info2 for each gas that combines all four. The status helpers read the
 * warning state of a single warning type from a warnings list that GetCurrentStatus has already
 * loaded.
 */
using System.Collections.Generic;
using System.Linq;
using WindApi.DAL.LGMS.YouSePu;
using WindApi.Models.LGMS.YouSePu;
using WindApi.ViewModels.YouSePu;

namespace WindApi.BLL.LGMS.YouSePu
{
    public class YSPLastInfo_BLL
    {
        internal List<YSP_WarningCurrent> GetCurrentStatus(int? deviceId)
        {
            return new YSPWarningCurrent_DAL().GetCurrentStatus(deviceId);
        }
        public bool GetDeviceStatus(List<YSP_WarningCurrent> list)
        {
            return GetOneStatus(list, 11);
        }
         public bool GetPressStatus(List<YSP_WarningCurrent> list)
        {
            return GetOneStatus(list, 8);
        }
        public bool GetAbnormalStatus(List<YSP_WarningCurrent> list)
        {
            return GetOneStatus(list, 9);
        }

        /// <summary>
        /// Returns true for a null or empty list. Otherwise it returns the state of the first row
        /// whose WarningTypeId matches, and false when no row matches or that state is null.
        /// Example: a list holding only type 8 with state true gives true for typeId 8 and false
        /// for typeId 11.
        /// </summary>
        public bool GetOneStatus(List<YSP_WarningCurrent> list, int typeId)
        {
            if (null != list && list.Count != 0)
            {
                return list.Where(m=>m.WarningTypeId==typeId).Select(m=> m.WarningState).FirstOrDefault().GetValueOrDefault();
            }
            else return true;
        }

        public List<YSP_Info2> GetLastInfo(int? deviceId) 
        {
          
            YSP_Data data = GetLastData(deviceId);
            List<YSP_Info2> list = new List<YSP_Info2>();

            // Concentrations are fetched by the last record's DataID, so every value belongs to
            // that same record.
            List<YSP_Concn> concnList = GetConcnList(data.DataID, deviceId);

            List<YSP_Gas> gasList = new YSPGas_BLL().GetAll();

            // Warnings are loaded once per call and then scanned for each gas.
            List<YSP_WarningCurrent> warningList = new YSPLastInfo_BLL().GetCurrentStatus(deviceId);
            // The output has one entry per gas in gasList order, including gases that have no
            // concentration or warning row.
            foreach (var gas in gasList)
            {
                YSP_Info2 info2 = new YSP_Info2
                {
                    YSP_Data = data,
                    YSP_Gas = gas,

                };
                // The first concentration with a matching GasId wins. A null Concn becomes 0, and
                // a gas with no row keeps Conn at its default.
                foreach (var concn in concnList)
                {
                    if (concn.GasId == gas.GasID)
                    {
                        info2.Conn = concn.Concn.GetValueOrDefault();
                        break;
                    }
                }
                // The match goes through the warning's type and its GasID, and the first match
                // wins. A null state becomes false, and no match leaves WarningStatus at its
                // default.
                foreach (var item in warningList)
                {
                    if (item.YSP_WarningType.GasID == gas.GasID)
                    {
                        info2.WarningStatus = item.WarningState.GetValueOrDefault();
                        break;
                    }                    
                }
                list.Add(info2);
            }
            return list;
        }

        private List<YSP_Concn> GetConcnList(int dataId,int? deviceId)
        {
            return new YSPConcn_DAL().GetConcnList(dataId,deviceId);
        }

        public YSP_Data GetLastData(int? deviceId) 
        {
            return new YSPData_DAL().GetLast(deviceId);
        }
    }
}
