/*
 * Carries the clicked star score from PostStarScore to its event handlers.
 */
namespace Privodex.Common.Controls
{
    using System;
    public class StarEventArgs : System.EventArgs
    {
        public Int32 Score { get; set; }
    }
}
