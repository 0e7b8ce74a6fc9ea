/*
 * Data class with a single integer Id property.
 */
namespace WindApi.Models
{
    public class App_TurbineSettiing
    {
        public int Id { get; set; }
    }
}
