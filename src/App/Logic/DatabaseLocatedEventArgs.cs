/*
 * Carries a database path to event handlers; the constructor sets it and handlers can only read
 * it.
 */
namespace Alrato.Ff.App.Logic
{
    public class DatabaseLocatedEventArgs : System.EventArgs
    {
        string databasePath;
        public DatabaseLocatedEventArgs(string databasePath)
        {
            DatabasePath = databasePath;
        }
        public string DatabasePath
        {
            get { return databasePath; }
            // Private, so only this class can change the path after construction.
            private set { databasePath = value; }
        }
    }
}
