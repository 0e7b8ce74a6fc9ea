/*
 * Carries a name, an integer object_id and a create_date timestamp as plain settable properties.
 */
namespace WindApi.Models.LGMS.BenTeLi
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public partial class BTL_DB_Table
    {
        public string name { get; set; }
        public int object_id { get; set; }
        public System.DateTime create_date { get; set; }
    }
}
