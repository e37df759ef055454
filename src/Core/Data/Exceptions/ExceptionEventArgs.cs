// Alrato.Data (the program's own data layer over DataObjects.NET): arguments of an exception report.
using System;

namespace Alrato.Data.Exceptions
{
    /// <summary>Carries an exception to a handler, e.g. BootStrapper.HandleException(sender, args).</summary>
    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
