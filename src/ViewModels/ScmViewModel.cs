namespace WindApi.ViewModels
{
    /// <summary>
    /// One row of the outlier check: the measured point and whether it is an outlier.
    /// </summary>
    public class ScmViewModel
    {
        public double X_Data { get; set; }
        public double Y_Data { get; set; }
        public bool IsOutlier { get; set; }
    }
}
