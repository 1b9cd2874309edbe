/*
 * Four corner positions for placing a signature, valued 0 through 3.
 */
using System;

namespace FO.Utilities.Interfaces
{
    [Flags()]
    public enum PositionEnum
    {
        TopLeft = 0,
        TopRight = 1,
        BottomLeft = 2,
        BottomRight = 3
    };
}
