/*
 * Looks up one Data_Query row by its Id through a short-lived WindFramSystemContext; an Id with no
 * row yields null.
 */
using System.Linq;
using System.Web;
using WindApi.Models;
namespace WindApi.DAL
{
    public class DataQuery_DAL
    {
        public Data_Query GetDataQueryEntity(int queryId)
        {
            using (WindFramSystemContext context=new WindFramSystemContext())
            {
                return context.Data_Query.Where(t => t.Id == queryId).FirstOrDefault();
            }
        }
    }
}
