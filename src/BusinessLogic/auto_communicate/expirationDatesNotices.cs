/*
 * Declares a class whose only member is a parameterless constructor with an empty body.
 */
using SyneRex.BusinessLogic.classes;
using SyneRex.DataAccess;
using MySql.Data.MySqlClient;

namespace SyneRex.BusinessLogic.auto_communicate
{
    public class expirationDatesNotices
    {
        public expirationDatesNotices()
        {
        }
        
    }
}
