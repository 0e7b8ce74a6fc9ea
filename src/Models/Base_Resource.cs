/*
 * Resource row: its ResNum, its parent's number and path, checkbox name, URL, CSS class name, and
 * the IPs that created and updated it.
 */
namespace WindApi.Models
{
    public class Base_Resource
    {
        public int Id { get; set; }
        public string ResNum { get; set; }
        public string ParentNum { get; set; }
        public string ParentPath { get; set; }
        public string CheckboxName { get; set; }
        public string Url { get; set; }
        public string CssName { get; set; }
        public string CreateIp { get; set; }
        public string UpdateIp { get; set; }
    }
}
