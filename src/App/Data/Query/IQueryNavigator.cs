using System;

namespace Alrato.Ff.App.Data.Query
{
    /// <summary>
    /// A position in an ordered query result (the documents of a kind) that a navigator control moves through.
    /// </summary>
    public interface IQueryNavigator
    {
        bool CanMovePrevious { get; }
        bool CanMoveNext { get; }

        void MoveFirst();
        void MovePrevious();
        void MoveNext();
        void MoveLast();

        /// <summary>Raised when the position or the result changed, so that CanMove... may have changed.</summary>
        event EventHandler PositionChanged;
    }
}
