using WindApi.Models.LGMS.YouSePu;

namespace WindApi.ViewModels.YouSePu
{
    /// <summary>
    /// One gas of the latest data record: its concentration and warning state.
    /// </summary>
    public class YSP_Info2
    {
        public YSP_Data YSP_Data { get; set; }
        public YSP_Gas YSP_Gas { get; set; }
        public double Conn { get; set; }
        public bool WarningStatus { get; set; }
    }
}
