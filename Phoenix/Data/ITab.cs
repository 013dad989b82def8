/*
 * Contract for a tab page: it is given the port to use, reacts to being entered and left, and
 * reloads its data from a database, reinitializes it or saves it.
 */
using System.Data.SqlClient;

namespace Phoenix.Data
{
    public interface ITab
    {
        void OnComIO(ICom com);

        bool OnEnter();

        bool OnLeave();

        bool ReLoad(MyDatabase dba);

        bool ReInit();

        bool ReSave();
    }
}
