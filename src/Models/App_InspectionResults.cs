/*
 * Data class carrying nothing but an integer Id.
 */
namespace WindApi.Models
{
    public class App_InspectionResults
    {
        public int Id { get; set; }
    }
}
