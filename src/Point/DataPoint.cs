namespace WindApi.Point
{
    /// <summary>
    /// One x/y point of a chart.
    /// </summary>
    public class DataPoint
    {
        public double X_Data { get; set; }
        public double Y_Data { get; set; }
    }
}
