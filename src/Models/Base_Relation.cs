/*
 * Row pairing a RoleNum with a ResNum, both by number string.
 */
namespace WindApi.Models
{
    public class Base_Relation
    {
        public int Id { get; set; }
        public string RoleNum { get; set; }
        public string ResNum { get; set; }
    }
}
