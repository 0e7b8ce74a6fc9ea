/*
 * Row with an Id, a DepartNum and a ParentNum string.
 */
namespace WindApi.Models
{
    public class Base_Depart
    {
        public int Id { get; set; }
        public string DepartNum { get; set; }
        public string ParentNum { get; set; }
    }
}
