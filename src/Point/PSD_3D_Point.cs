using System.Collections.Generic;

namespace WindApi.Point
{
    /// <summary>
    /// One turbine's power spectral density: frequency (X) against density (Y).
    /// </summary>
    public class PSD_3D_Point
    {
        public int turbineId { get; set; }
        public List<DataPoint> points { get; set; }
    }
}
