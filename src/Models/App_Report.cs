/*
 * Data class whose only member is an integer Id.
 */
namespace WindApi.Models
{
    public class App_Report
    {
        public int Id { get; set; }
    }
}
