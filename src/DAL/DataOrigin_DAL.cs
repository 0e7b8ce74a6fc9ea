/*
 * Looks up one DataOrigin row by its Id in a short-lived WindFramSystemContext, giving null when
 * no row has that Id.
 */
using System.Linq;
using System.Web;
using WindApi.Models;
namespace WindApi.DAL
{
    public class DataOrigin_DAL
    {
        public DataOrigin GetDataOrigin(int dataOriginId)
        {
            using (WindFramSystemContext context=new WindFramSystemContext())
            {
               return context.DataOrigin.Where(t => t.Id == dataOriginId).FirstOrDefault();
            }
        }
    }
}
