/*
 * User row: name, password, code, email, mobile and phone, the creating IP, and DepartNum,
 * ParentCode and RoleNum strings that tie it to other rows.
 */
namespace WindApi.Models
{
    public class Base_User
    {
        public int Id { get; set; }
        public string UserName { get; set; }
        public string PassWord { get; set; }
        public string UserCode { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string Phone { get; set; }
        public string CreateIp { get; set; }
        public string DepartNum { get; set; }
        public string ParentCode { get; set; }
        public string RoleNum { get; set; }
    }
}
