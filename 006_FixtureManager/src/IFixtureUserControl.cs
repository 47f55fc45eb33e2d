using System;
using MidaTra;

namespace FixtureManager
{
    /// <summary>
    /// A fixture settings control that MainPage shows below the fixture list: it edits one fixture,
    /// reports each change and saves or discards the edits.
    /// </summary>
    public interface IFixtureUserControl
    {
        Fixture EditedFixture { get; }

        /// <summary>
        /// True when the fixture was validated and stored.
        /// </summary>
        bool Save();

        /// <summary>
        /// True when there was nothing to discard or the user agreed to discard it.
        /// </summary>
        bool Cancel();

        event Action DataChanged;
    }
}
