/*
 * Row holding an integer Id and a RoleNum string.
 */
namespace WindApi.Models
{
    public class Base_Role
    {
        public int Id { get; set; }
        public string RoleNum { get; set; }
    }
}
